/*
 * Collects optional start and end dates and one filter mode (all records, one process server or
 * one client), turns them into a report run configuration for a fixed report key, and shows the
 * result in a modal PDF viewer. The Load handler must run first: it creates the lookup object kept
 * in _mbLookup, which the generate handler later uses, and binds both drop-down lists with active
 * entries plus a blank entry whose id is -1. The shared radio button handler enables only the list
 * that matches the chosen mode, and neither list in All mode. Generate checks the dates and the
 * selection and returns with a message on any failure, so the viewer opens only for a complete
 * parameter set.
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

namespace MelviDex.Reports 
{
    /// <summary>
    /// Dialog that builds the run configuration for the missing work order report. The report can
    /// be run for all records, one process server or one client, within optional dates.
    /// </summary>
    public class FrmMissingWorkOrders : QuataVo
    {
        /// <summary>
        /// One logger for the class, named after the declaring type, which is found by reflection.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Assigned in the Load handler and read by the generate handler. It stays null if Load
        /// closes early or throws before this assignment.
        /// </summary>
        private RalsaRex _mbLookup;
        /// <summary>
        /// Reassigned on every generate click. Only its ReportAppId is read afterwards.
        /// </summary>
        private ApplicationReportItem _mRptField;

        /// <summary>
        /// Disposed in Dispose when not null. InitializeComponent as written here never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdGenerate;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private MbguiDateTimeUc dtEndDate;
        private MbguiDateTimeUc dtStartDate;
        private MbguiRadioButton rbAll;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private MbguiDropDownList ddlClient;
        private MbguiRadioButton rbClient;
        private MbguiDropDownList ddlProcessServer;
        private MbguiRadioButton rbProcessServer;

        #region Constructor

        /// <summary>
        /// Builds the controls only. The lists are filled and the lookup is created later, in the
        /// Load handler.
        /// </summary>
        public FrmMissingWorkOrders()
        {
            InitializeComponent();
        }

        #endregion
        /// <summary>
        /// Generate report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void cmdGenerateReport_Click(object sender, EventArgs e)
        {
            // A null date means that bound isn't sent as a value.
            DateTime? sDate = null;
            DateTime? eDate = null;
            {
                // Each bound is copied on its own, so a run can have neither date, either date
                // alone, or both.
                if (dtStartDate.CalendarDate != null)
                    sDate = dtStartDate.CalendarDate;

                if (dtEndDate.CalendarDate != null)
                    eDate = dtEndDate.CalendarDate;

                //
                // both nullable
                //
                if (dtStartDate.CalendarDate != null && dtEndDate.CalendarDate != null)
                {
                    // The order is checked only when both dates are set. Either date alone is
                    // accepted as an open-ended bound.
                    if (dtStartDate.CalendarDate > dtEndDate.CalendarDate)
                    {
                        // The theme is set before each message box so the box uses the application
                        // theme.
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            @"The start date cannot be greater than the end date.  Please fix the start and end date for the analysis report.",
                            @"DATES INVALID", MessageBoxButtons.OK, RadMessageIcon.None);
                        // Returning leaves the dialog open with its entries intact so the user can
                        // correct the dates. Nothing is sent to the server.
                        return;
                    }
                }
            }

            // The key GetApplicationReport uses to find the report's server record.
            const string rpt = @"MISSINGWORKORDER";
            //
            // load the report
            //
            try
            {
                // Any failure in this lookup is reported as the report not being configured, and
                // the exception text is logged.
                _mRptField = _mbLookup.GetApplicationReport(rpt);
            }
            catch (Exception ex)
            {

                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    @"The missing work order report is not configured on the server.  Please contact your administrator.",
                    @"REPORT NOT CONFIGURED", MessageBoxButtons.OK, RadMessageIcon.Error);

                // The log entry records the user name and security client id, with the exception
                // message in square brackets after the fixed text.
                Logger.Error(MbUtility.Logit(@"FORMLOAD",
                    GetType().FullName + @": " + @"Missing Work Order report is not configured on the server." + @" [" +
                    ex.Message + @"]",
                    MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));

                // Setting DialogResult closes this modal dialog and hands Cancel back to the
                // caller. Close Form returns OK instead.
                DialogResult = DialogResult.Cancel;
                return;
            }
            // Format and id are set here. The parameters are collected in a list and copied into
            // the configuration as an array once every parameter has been added.
            var rpc = new MBReportRunConfiguration();
            var mbParams = new List<MBReportParameter>();
            // Web is the only format this dialog requests.
            rpc.ReportFormat = MBFormatType.Web;
            // The report id must fit in an int. A larger value overflows or throws, depending on
            // the checked setting.
            rpc.ReportId = (int)_mRptField.ReportAppId;

            //
            // all
            //
            MBReportParameter mbParam;
            // Every mode sends both process_server_id and client_id. The mode that doesn't filter
            // on one of them sends a one-element array holding null.
            if (rbAll.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                // The three mode checks are separate if statements, not else-ifs. The filter
                // parameter pair comes from whichever radio button is on.
                mbParam = new MBReportParameter();
                mbParam.ParameterName = @"process_server_id";
                mbParam.ParameterValues = new string[1];
                mbParams.Add(mbParam);

                mbParam = new MBReportParameter();
                mbParam.ParameterName = @"client_id";
                mbParam.ParameterValues = new string[1];
                mbParams.Add(mbParam);
            }


            //
            // process server
            //
            if (rbProcessServer.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                // SelectedIndex is -1 when nothing is chosen. This includes the case where the
                // list was never bound because the lookup returned no rows.
                if (ddlProcessServer.SelectedIndex >= 0)
                {
                    //
                    // validate process server id 
                    //
                    var ps = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
                    // -1 marks the blank entry added in Load. The item is also null when the bound
                    // object isn't a UserProfileItem, and both cases are treated as no selection.
                    if (ps != null && ps.UserProfileId != -1)
                    {
                        mbParam = new MBReportParameter();
                        mbParam.ParameterName = @"process_server_id";
                        // The id is sent as text. For example, a profile id of 42 goes as "42".
                        mbParam.ParameterValues = new[] {ps.UserProfileId.ToString()};
                        mbParams.Add(mbParam);

                        mbParam = new MBReportParameter();
                        mbParam.ParameterName = @"client_id";
                        mbParam.ParameterValues = new string[1];
                        mbParams.Add(mbParam);
                    } else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(@"Please select a process server before generating the report.",
                            @"PROCESS SERVER REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    // A negative index gives the same message as picking the blank entry, so the
                    // user sees one prompt for both.
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(@"Please select a process server before generating the report.",
                        @"PROCESS SERVER REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
                
            }

            //
            // each client
            //
            if (rbClient.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                if (ddlClient.SelectedIndex >= 0)
                {
                    // as yields null when the bound item isn't a LawFirmItem, and the check below
                    // treats that as no client chosen.
                    var lc = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    if (lc != null && lc.ClientId != -1)
                    {
                        mbParam = new MBReportParameter();
                        mbParam.ParameterName = @"process_server_id";
                        mbParam.ParameterValues = new string[1];
                        mbParams.Add(mbParam);

                        mbParam = new MBReportParameter();
                        mbParam.ParameterName = @"client_id";
                        // Mirrors the process server branch: the chosen client id goes as text,
                        // and process_server_id goes as a single null.
                        mbParam.ParameterValues = new[] { lc.ClientId.ToString() };
                        mbParams.Add(mbParam);
                    }
                    else
                    {
                        //
                        // client id missing 
                        //
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(@"Please select a client before generating the report.",
                            @"CLIENT REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    //
                    // selection missing 
                    //
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(@"Please select a client before generating the report.",
                        @"CLIENT REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;

                }
            }

            // Sent on every run, whatever the mode, taken from the logged-in user.
            mbParam = new MBReportParameter();
            mbParam.ParameterName = @"security_client_id";
            mbParam.ParameterValues = new[] { MbApplication.MUser.SecurityClientId.ToString() };
            mbParams.Add(mbParam);


            mbParam = new MBReportParameter();
            // Always the string "false" on this path.
            mbParam.ParameterName = @"bForPrint";
            mbParam.ParameterValues = new[] { @"false" };
            mbParams.Add(mbParam);

            mbParam = new MBReportParameter();
            mbParam.ParameterName = @"start_date";
            // ToShortDateString follows the current culture, so the text sent depends on the
            // workstation's regional settings. An unset date goes as a single null value.
            mbParam.ParameterValues = new[] { sDate != null ? sDate.Value.ToShortDateString() : null };
            mbParams.Add(mbParam);

            mbParam = new MBReportParameter();
            mbParam.ParameterName = @"end_date";
            // Formatted like start_date. An unset end date goes as one null element.
            mbParam.ParameterValues = new[] { eDate != null ? eDate.Value.ToShortDateString() : null };
            mbParams.Add(mbParam);

            mbParam = new MBReportParameter();
            mbParam.ParameterName = @"dtLocal";
            // The workstation's local date and time, in short culture formats, joined by a space.
            mbParam.ParameterValues = new[] { DateTime.Now.ToShortDateString() + @" " + DateTime.Now.ToShortTimeString() };
            mbParams.Add(mbParam);
            // Final order: the filter pair, security_client_id, bForPrint, start_date, end_date,
            // dtLocal. Any earlier return leaves this configuration unused.
            rpc.ReportParameters = mbParams.ToArray();
            //
            // the viewer handles generating and saving the file.
            //
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The viewer runs modally, so this handler doesn't return until it is closed. The
                // finally block resets the cursor even if the viewer throws.
                using (var frmReport = new FrmPdfViewer(rpc, false))
                {
                    // Generating and saving happen inside the viewer, which gets the finished
                    // configuration and false as its second argument.
                    frmReport.ShowDialog();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Runs once when the dialog loads. It must finish the lookup setup before generate can
        /// find the report.
        /// </summary>
        private void frmMissingWorkOrders_Load(object sender, EventArgs e)
        {
            // Later steps, including the error logging, dereference MUser. The form closes before
            // reaching them when no user is logged in.
            if (MbApplication.MUser == null)
            {
                // Close inside Load ends the dialog before any control is bound or the lookup is
                // created.
                Close();
                return;
            }

            try
            {
                // Ctrl+Q triggers Close Form and Ctrl+P triggers Generate Report, in addition to
                // clicking the buttons.
                cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
                cmdCloseForm.ToolTipText = @"Ctrl-q";

                cmdGenerate.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.P));
                cmdGenerate.ToolTipText = @"Ctrl-P";
                //
                // the string management code for Telerik Controls
                //
                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
                // Both lists start disabled because the designer sets rbAll on. Selecting one of
                // the other modes enables its list.
                ddlClient.Enabled = false;
                ddlProcessServer.Enabled = false;

                // Built from the logged-in user's name, password and security client id plus the
                // configured server address. Every lookup below goes through it.
                _mbLookup = new RalsaRex(MbApplication.MUser.UserName,
                    MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                //
                // dropdown for process servers
                //
                List<UserProfileItem> ps = MbApplication.MIsProcessServerOnly ? _mbLookup.ListUserProfileByUserName() : _mbLookup.ListProcessServers(MbApplication.MLocalCache);

                // Blank process server entry. IsActive is true so it passes the active filter, and
                // its empty name sorts it ahead of every non-empty name.
                var t = new UserProfileItem();
                t.UserProfileId = -1;
                t.Name = @"";
                t.IsActive = true;

                // With a null or empty result the list stays unbound, so its SelectedIndex remains
                // -1 and the process server mode can't pass validation.
                if (ps != null && ps.Count > 0)
                {
                    // The blank entry with id -1 is added only when the lookup returned rows. The
                    // generate handler rejects -1, so picking it counts the same as picking
                    // nothing.
                    ps.Add(t);
                    //
                    // bind the drop the down list to both a display and key value field
                    //
                    ddlProcessServer.DisplayMember = @"Name";
                    // The list shows Name and keys on UserProfileId, which is the value the
                    // generate handler sends.
                    ddlProcessServer.ValueMember = @"UserProfileId";

                    //
                    // bind the drop down to our cached data
                    //
                    ddlProcessServer.DataSource = ps.Where(s => s.IsActive).OrderBy(s => s.Name);
                }

                //
                // dropdown for clients
                //
                var lf = _mbLookup.ListLawFirms(MbApplication.MLocalCache);

                // Blank client entry, marked active so the active filter keeps it if
                // MbLawFirm.GetList passes it through.
                var nSel = new LawFirmItem();
                nSel.ClientCode = @"";
                nSel.ClientId = -1;
                nSel.IsActive = true;
                nSel.Name = @"";

                // With a null or empty client list nothing is bound, and the client mode always
                // stops at the selection prompt.
                if (lf != null && lf.Count > 0)
                {
                    // Blank client entry with ClientId -1. The generate handler treats choosing it
                    // as no client selected.
                    lf.Add(nSel);
                    //
                    // this set or get the list via the data provided
                    // 
                    var lfGroup = MbLawFirm.GetList(MbApplication.MSecurityClient.SearchClientByCode, lf);

                    //
                    // bind the drop the down list to both a display and key value field
                    //
                    ddlClient.DisplayMember = @"DisplayFirmName";
                    // DisplayFirmName is shown, and ClientId is the key that the generate handler
                    // reads from the bound item.
                    ddlClient.ValueMember = @"ClientId";
                    // Clients are ordered by code when the security client searches by code,
                    // otherwise by name.
                    ddlClient.DataSource = MbApplication.MSecurityClient.SearchClientByCode ? lfGroup.Where(s => s.IsActive).OrderBy(s => s.ClientCode) : lfGroup.Where(s => s.IsActive).OrderBy(s=>s.Name);
                }

            }
            catch (Exception ex)
            {
                // Errors during load are logged only. The form stays open with whatever lists were
                // bound before the failure.
                Logger.Error(MbUtility.Logit(@"FORMLOAD", GetType().FullName + @": " + ex.Message,
                    MbApplication.MUser.UserName,
                    MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                // Restores the cursor however the load ends.
                Cursor.Current = Cursors.Default;

            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog and returns OK to the caller.
        /// </summary>
        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shared by all three radio buttons. Each switch raises an Off event for the old button
        /// and an On event for the new one, so only the On event is acted on.
        /// </summary>
        private void rbAll_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Switching modes raises Off for the old button, and that event is ignored here.
            if (args.ToggleState != Telerik.WinControls.Enumerations.ToggleState.On)
                return;

            // For any sender other than the three buttons the cast gives null or a different
            // object, no branch matches, and both lists keep their state.
            var rbSender = sender as MbguiRadioButton;
            if (rbAll == rbSender)
            {
                ddlClient.Enabled = false;
                ddlProcessServer.Enabled = false;
            }
            if (rbClient == rbSender)
            {
                    // Only the client list is usable in client mode, so a stale process server
                    // choice can't be edited while this mode is on.
                    ddlClient.Enabled = true;
                ddlProcessServer.Enabled = false;
            }
            if (rbProcessServer == rbSender)
            {
                ddlClient.Enabled = false;
                ddlProcessServer.Enabled = true;
            }


        }

        /// <summary>
        /// Disposes the designer container, when it exists, before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer setup. It starts the form with All on, wires Generate and Close Form to their
        /// click handlers, connects Load, and points all three radio buttons at the one shared
        /// toggle handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdGenerate = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.dtEndDate = new MbguiDateTimeUc();
            this.dtStartDate = new MbguiDateTimeUc();
            this.rbAll = new MbguiRadioButton();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.ddlClient = new MbguiDropDownList();
            this.rbClient = new MbguiRadioButton();
            this.ddlProcessServer = new MbguiDropDownList();
            this.rbProcessServer = new MbguiRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProcessServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbProcessServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(594, 40);
            this.radCommandBar1.TabIndex = 3;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            this.commandBarRowElement1.Text = "";
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "File Batch Menu";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdGenerate,
            this.commandBarSeparator1,
            this.cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdGenerate
            // 
            this.cmdGenerate.AccessibleDescription = "Generate Report";
            this.cmdGenerate.AccessibleName = "Generate Report";
            this.cmdGenerate.DisplayName = "Generate Report";
            this.cmdGenerate.DrawText = true;
            this.cmdGenerate.Image = global::MelviDex.Properties.Resources.base_cog_32;
            this.cmdGenerate.Name = "cmdGenerate";
            this.cmdGenerate.Text = "Generate Report";
            this.cmdGenerate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdGenerate.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdGenerate.Click += new System.EventHandler(this.cmdGenerateReport_Click);
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // cmdCloseForm
            // 
            this.cmdCloseForm.AccessibleDescription = "Close Form";
            this.cmdCloseForm.AccessibleName = "Close Form";
            this.cmdCloseForm.DisplayName = "Close Form";
            this.cmdCloseForm.DrawText = true;
            this.cmdCloseForm.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdCloseForm.Name = "cmdCloseForm";
            this.cmdCloseForm.Text = "Close Form";
            this.cmdCloseForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCloseForm.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdCloseForm.Click += new System.EventHandler(this.cmdCloseForm_Click);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(17, 62);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(107, 16);
            this.radLabel2.TabIndex = 8;
            this.radLabel2.Text = "End Date (optional):";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(17, 35);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(111, 16);
            this.radLabel1.TabIndex = 7;
            this.radLabel1.Text = "Start Date (optional):";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // dtEndDate
            // 
            this.dtEndDate.CalendarDate = null;
            this.dtEndDate.Location = new System.Drawing.Point(146, 59);
            this.dtEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(114, 20);
            this.dtEndDate.TabIndex = 1;
            this.dtEndDate.ThemeName = "Windows7";
            // 
            // dtStartDate
            // 
            this.dtStartDate.CalendarDate = null;
            this.dtStartDate.Location = new System.Drawing.Point(146, 35);
            this.dtStartDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(114, 20);
            this.dtStartDate.TabIndex = 0;
            this.dtStartDate.ThemeName = "Windows7";
            // 
            // rbAll
            // 
            this.rbAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbAll.Location = new System.Drawing.Point(17, 100);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(33, 16);
            this.rbAll.TabIndex = 10;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "All";
            this.rbAll.ThemeName = "Windows7";
            this.rbAll.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbAll.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbAll_ToggleStateChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.ddlClient);
            this.radGroupBox1.Controls.Add(this.rbClient);
            this.radGroupBox1.Controls.Add(this.ddlProcessServer);
            this.radGroupBox1.Controls.Add(this.rbProcessServer);
            this.radGroupBox1.Controls.Add(this.dtStartDate);
            this.radGroupBox1.Controls.Add(this.rbAll);
            this.radGroupBox1.Controls.Add(this.dtEndDate);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.HeaderText = "Served Work Orders missing scans";
            this.radGroupBox1.Location = new System.Drawing.Point(12, 56);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(575, 207);
            this.radGroupBox1.TabIndex = 12;
            this.radGroupBox1.Text = "Served Work Orders missing scans";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // ddlClient
            // 
            this.ddlClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlClient.LimitToText = false;
            this.ddlClient.Location = new System.Drawing.Point(146, 158);
            this.ddlClient.Name = "ddlClient";
            this.ddlClient.Size = new System.Drawing.Size(411, 20);
            this.ddlClient.TabIndex = 14;
            this.ddlClient.ThemeName = "Windows7";
            // 
            // rbClient
            // 
            this.rbClient.Location = new System.Drawing.Point(17, 158);
            this.rbClient.Name = "rbClient";
            this.rbClient.Size = new System.Drawing.Size(65, 16);
            this.rbClient.TabIndex = 13;
            this.rbClient.TabStop = true;
            this.rbClient.Text = "By Client";
            this.rbClient.ThemeName = "Windows7";
            this.rbClient.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbAll_ToggleStateChanged);
            // 
            // ddlProcessServer
            // 
            this.ddlProcessServer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlProcessServer.LimitToText = false;
            this.ddlProcessServer.Location = new System.Drawing.Point(146, 126);
            this.ddlProcessServer.Name = "ddlProcessServer";
            this.ddlProcessServer.Size = new System.Drawing.Size(411, 20);
            this.ddlProcessServer.TabIndex = 12;
            this.ddlProcessServer.ThemeName = "Windows7";
            // 
            // rbProcessServer
            // 
            this.rbProcessServer.Location = new System.Drawing.Point(17, 126);
            this.rbProcessServer.Name = "rbProcessServer";
            this.rbProcessServer.Size = new System.Drawing.Size(114, 16);
            this.rbProcessServer.TabIndex = 11;
            this.rbProcessServer.TabStop = true;
            this.rbProcessServer.Text = "By Process Server";
            this.rbProcessServer.ThemeName = "Windows7";
            this.rbProcessServer.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbAll_ToggleStateChanged);
            // 
            // FrmMissingWorkOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 275);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmMissingWorkOrders";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Missing Work Orders";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmMissingWorkOrders_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProcessServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbProcessServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }


    }
