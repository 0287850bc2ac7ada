/*
 * A dialog that lets the user choose one of three unpaid-invoice report variants and a sort order,
 * then runs that report on the server as a PDF. The Load handler creates the RalsaRex server
 * client from the current user's credentials and fills the client drop-down with active law firms.
 * ReportToggleChanged keeps the sort options and the client drop-down in step with the chosen
 * variant. The Generate handler turns the radio choices into a report key and parameter list,
 * fetches the report definition through the client created in Load, and shows the result in a
 * modal FrmPdfViewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PDFReportViewer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Localization;
using Keys = System.Windows.Forms.Keys;

namespace MelviDex.Reports
{
    /// <summary>
    /// Themed report dialog whose outcome is carried in DialogResult: OK from the Close button,
    /// Cancel when the report definition cannot be fetched.
    /// </summary>
    public class FrmUnpaidInvoice : RenneTro.ProcessOrganizer.QuataVo
    {
        private static readonly log4net.ILog Logger =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Server client created once in the Load handler and reused by the Generate handler to
        /// fetch report definitions.
        /// </summary>
        private RalsaRex _ralsaRex;
        /// <summary>
        /// Report definition from the most recent Generate; its ReportAppId becomes the run's
        /// ReportId.
        /// </summary>
        private ApplicationReportItem _mRptField;

        private IContainer components;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdGenerate;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private MbguiDropDownList ddlClient;
        private MbguiRadioButton rbGroupByClient;
        private MbguiRadioButton rbAllClients;
        private MbguiRadioButton rbAllClientAnalysis;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private MbguiRadioButton rbSortByInvoiceNumber;
        private MbguiRadioButton rbSortByInvoiceDate;
        private MbguiRadioButton rbSortByClient;

        public FrmUnpaidInvoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles toggle changes for all three report-variant buttons and acts only when a button
        /// turns On. All Clients disables the client list and allows sorting by client. Analysis
        /// and By Client disable the client sort. By Client also enables the client list so a firm
        /// can be picked.
        /// </summary>
        private void ReportToggleChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            var radioButton = sender as MbguiRadioButton;
            if (radioButton != null)
            {
                if (radioButton == rbAllClients &&
                    args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    ddlClient.Enabled = false;
                    rbSortByClient.Enabled = true;
                }
                if (radioButton == rbAllClientAnalysis &&
                    args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    rbSortByClient.Enabled = false;
                    if (rbSortByClient.IsChecked)
                    {
                        // The sort buttons share one group box and are mutually exclusive, so
                        // turning invoice date On clears the now-disabled client sort and keeps it
                        // from staying selected.
                        rbSortByInvoiceDate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    }
                    ddlClient.Enabled = false;
                }
                if (radioButton == rbGroupByClient &&
                    args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    rbSortByClient.Enabled = false;
                    if (rbSortByClient.IsChecked)
                    {
                        rbSortByInvoiceDate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    }
                    ddlClient.Enabled = true;
                }
            }
        }

        private void cmdGenerateReport_Click(object sender, EventArgs e)
        {
            string rptSelected = null;
            // Sort codes sent to the server are 0 for client, 1 for invoice date and 2 for invoice
            // number. Later checks override earlier ones, and 0 is kept if none is checked.
            var nSortBy = 0;
            if (rbSortByClient.IsChecked)
            {
                nSortBy = 0;
            }
            if (rbSortByInvoiceDate.IsChecked)
            {
                nSortBy = 1;
            }
            if (rbSortByInvoiceNumber.IsChecked)
            {
                nSortBy = 2;
            }

            // The report key comes from whichever variant button is On. If none is On, rptSelected
            // stays null and is still passed to GetApplicationReport.
            if (rbAllClients.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rptSelected = "UNPAIDINVOICEALL";
            }
            if (rbAllClientAnalysis.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rptSelected = "UNPAIDINVOICEANALYSIS";
            }

            if (rbGroupByClient.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rptSelected = "UNPAIDINVOICEBYCLIENT";
                // Stops before any server call when By Client is chosen but nothing is selected.
                if (ddlClient.SelectedIndex == -1)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A client must be selected for the past due report by client.",
                        "CLIENT REQUIRED",
                        MessageBoxButtons.OK, RadMessageIcon.None);
                    return;
                }
            }

            try
            {
                // Any failure while fetching the definition shows a configuration error, logs it,
                // and closes the dialog with Cancel instead of leaving it open.
                _mRptField = _ralsaRex.GetApplicationReport(rptSelected);
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "The unpaid invoice report is not configured on the server.  Please contact your administrator.",
                    "REPORT NOT CONFIGURED",
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                Logger.Error(
                    MbUtility.Logit("FORMLOAD",
                        this.GetType().FullName +
                        ": Unpaid Invoice report is not configured on the server. [" + ex.Message + "]",
                        MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                DialogResult = DialogResult.Cancel;
                return;
            }

            // Clear the List of parameters.
            var reportConfiguration = new MBReportRunConfiguration();
            var m = new List<MBReportParameter>();
            reportConfiguration.ReportFormat = MBFormatType.PDF;
            // ReportAppId is cast to int because the run configuration's ReportId takes an int.
            reportConfiguration.ReportId = (int) _mRptField.ReportAppId;

            // Add the sort order parameter
            var mParam = new MBReportParameter {ParameterName = "sort_order", ParameterValues = new[] {nSortBy.ToString()}};
            m.Add(mParam);

            // if a client is selected, add the client id parameter
            if (rbGroupByClient.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                if (ddlClient.SelectedIndex >= 0)
                {
                    // The blank entry added in Load has ClientId -1, so picking it counts as no
                    // client and blocks the run.
                    var client = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    if (client != null && client.ClientId != -1)
                    {
                        mParam = new MBReportParameter
                        {
                            ParameterName = "client_id",
                            ParameterValues = new[] {client.ClientId.ToString()}
                        };
                        m.Add(mParam);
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
            // Every run is scoped to the signed-in user's security client, whatever variant was
            // chosen.
            mParam = new MBReportParameter
            {
                ParameterName = "security_client_id",
                ParameterValues = new[] {MbApplication.MUser.SecurityClientId.ToString()}
            };
            m.Add(mParam);
            mParam = new MBReportParameter {ParameterName = "bForPrint", ParameterValues = new[] {"false"}};
            m.Add(mParam);
            // The local date and time are formatted with the current culture's short patterns and
            // joined by a space.
            mParam = new MBReportParameter
            {
                ParameterName = "dtLocal",
                ParameterValues = new[] {DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()}
            };
            m.Add(mParam);
            // The final order is sort_order, client_id (By Client only), security_client_id,
            // bForPrint, dtLocal.
            reportConfiguration.ReportParameters = m.ToArray();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The viewer is shown modally and disposed on return. Errors from creating or
                // showing it are logged and reported, but the dialog stays open so the user can
                // retry.
                using (var fpdf = new FrmPdfViewer(reportConfiguration, false))
                {
                    fpdf.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "The unpaid invoice report encountered a server error.  Please try again or contact your administrator.",
                    "REPORT ERROR",
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                Logger.Error(
                    MbUtility.Logit("UNPAIDINVOICE",
                        this.GetType().FullName + ": Unpaid Invoice report error on the server. [" + ex.Message + "]",
                        MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                // Restores the cursor whether the viewer closed normally or threw.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs once when the form loads and sets up everything the Generate handler needs. Without
        /// a signed-in user the form closes right away, so no later handler runs with MUser null.
        /// </summary>
        private void frmUnpaidInvoiceReport_Load(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }
            try
            {
                // Ctrl+Q closes the form and Ctrl+P generates the report.
                cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
                cmdCloseForm.ToolTipText = "Ctrl-q";
                cmdGenerate.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.P));
                cmdGenerate.ToolTipText = "Ctrl-P";
                // This overrides the designer's LimitToText setting of false.
                ddlClient.LimitToText = true;
                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
                // Needed here because the designer sets All Clients On before attaching
                // ReportToggleChanged, so the handler never ran for the default state.
                ddlClient.Enabled = false;

                _ralsaRex = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId,
                    MbGlobals.Mbserveruri);

                // If the list is null or empty, no data source is bound and the drop-down stays
                // empty.
                var list = _ralsaRex.ListLawFirms(MbApplication.MLocalCache);
                // The placeholder is marked active so it passes the IsActive filter below. Its
                // empty code and name sort before every non-empty value, so it appears first in
                // either ordering.
                var all = new LawFirmItem {ClientCode = "", ClientId = -1, IsActive = true, Name = ""};
                if (list != null && list.Count > 0)
                {
                    list.Add(all);
                    var lawFirmlist = MbLawFirm.GetList(MbApplication.MSecurityClient.SearchClientByCode, list);
                    ddlClient.DisplayMember = "DisplayFirmName";
                    ddlClient.ValueMember = "ClientId";
                    // Active firms are ordered by client code when SearchClientByCode is set,
                    // otherwise by name.
                    ddlClient.DataSource = MbApplication.MSecurityClient.SearchClientByCode
                        ? lawFirmlist.Where(s => s.IsActive).OrderBy(s => s.ClientCode)
                        : lawFirmlist.Where(s => s.IsActive).OrderBy(s => s.Name);

                }
            }
            catch (Exception ex)
            {
                // Load errors, including a failed RalsaRex creation, are only logged. The form
                // stays open with whatever was loaded before the failure.
                Logger.Error(
                    MbUtility.Logit("FORMLOAD", GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName,
                        MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The only path that closes the dialog with OK.
        /// </summary>
        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout: a command bar with Generate and Close, a filter box holding the
        /// three variant buttons and the client list, and a sort box. All Clients and client-name
        /// sort start On. Only the variant buttons raise ReportToggleChanged.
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
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.rbAllClientAnalysis = new MbguiRadioButton();
            this.ddlClient = new MbguiDropDownList();
            this.rbGroupByClient = new MbguiRadioButton();
            this.rbAllClients = new MbguiRadioButton();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.rbSortByClient = new MbguiRadioButton();
            this.rbSortByInvoiceDate = new MbguiRadioButton();
            this.rbSortByInvoiceNumber = new MbguiRadioButton();
            ((ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.rbAllClientAnalysis)).BeginInit();
            ((ISupportInitialize)(this.ddlClient)).BeginInit();
            ((ISupportInitialize)(this.rbGroupByClient)).BeginInit();
            ((ISupportInitialize)(this.rbAllClients)).BeginInit();
            ((ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((ISupportInitialize)(this.rbSortByClient)).BeginInit();
            ((ISupportInitialize)(this.rbSortByInvoiceDate)).BeginInit();
            ((ISupportInitialize)(this.rbSortByInvoiceNumber)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            // radCommandBar1
            //
            this.radCommandBar1.Dock = DockStyle.Top;
            this.radCommandBar1.Location = new Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new Size(589, 40);
            this.radCommandBar1.TabIndex = 3;
            this.radCommandBar1.Text = "radCommandBar1";
            //
            // commandBarRowElement1
            //
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new Size(25, 25);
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
            this.cmdGenerate.Image = Properties.Resources.base_cog_32;
            this.cmdGenerate.Name = "cmdGenerate";
            this.cmdGenerate.Text = "Generate Report";
            this.cmdGenerate.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdGenerate.Visibility = ElementVisibility.Visible;
            this.cmdGenerate.Click += new EventHandler(this.cmdGenerateReport_Click);
            //
            // commandBarSeparator1
            //
            this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.Visibility = ElementVisibility.Visible;
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            //
            // cmdCloseForm
            //
            this.cmdCloseForm.AccessibleDescription = "Close Form";
            this.cmdCloseForm.AccessibleName = "Close Form";
            this.cmdCloseForm.DisplayName = "Close Form";
            this.cmdCloseForm.DrawText = true;
            this.cmdCloseForm.Image = Properties.Resources.GoToPrevious;
            this.cmdCloseForm.Name = "cmdCloseForm";
            this.cmdCloseForm.Text = "Close Form";
            this.cmdCloseForm.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdCloseForm.Visibility = ElementVisibility.Visible;
            this.cmdCloseForm.Click += new EventHandler(this.cmdCloseForm_Click);
            //
            // radGroupBox1
            //
            this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.rbAllClientAnalysis);
            this.radGroupBox1.Controls.Add(this.ddlClient);
            this.radGroupBox1.Controls.Add(this.rbGroupByClient);
            this.radGroupBox1.Controls.Add(this.rbAllClients);
            this.radGroupBox1.HeaderText = "Past Due Report Filters";
            this.radGroupBox1.Location = new Point(13, 47);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.RootElement.Padding = new Padding(2, 18, 2, 2);
            this.radGroupBox1.Size = new Size(572, 127);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.Text = "Past Due Report Filters";
            this.radGroupBox1.ThemeName = "Windows7";
            //
            // rbAllClientAnalysis
            //
            this.rbAllClientAnalysis.Location = new Point(17, 63);
            this.rbAllClientAnalysis.Name = "rbAllClientAnalysis";
            this.rbAllClientAnalysis.Size = new Size(164, 16);
            this.rbAllClientAnalysis.TabIndex = 1;
            this.rbAllClientAnalysis.TabStop = true;
            this.rbAllClientAnalysis.Text = "All Clients - Analysis Version";
            this.rbAllClientAnalysis.ThemeName = "Windows7";
            this.rbAllClientAnalysis.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            //
            // ddlClient
            //
            this.ddlClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddlClient.LimitToText = false;
            this.ddlClient.Location = new Point(163, 79);
            this.ddlClient.Name = "ddlClient";
            this.ddlClient.Size = new Size(394, 22);
            this.ddlClient.TabIndex = 3;
            this.ddlClient.ThemeName = "Windows7";
            //
            // rbGroupByClient
            //
            this.rbGroupByClient.Location = new Point(17, 85);
            this.rbGroupByClient.Name = "rbGroupByClient";
            this.rbGroupByClient.Size = new Size(65, 16);
            this.rbGroupByClient.TabIndex = 2;
            this.rbGroupByClient.TabStop = true;
            this.rbGroupByClient.Text = "By Client";
            this.rbGroupByClient.ThemeName = "Windows7";
            this.rbGroupByClient.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            //
            // rbAllClients
            //
            this.rbAllClients.Location = new Point(17, 41);
            this.rbAllClients.Name = "rbAllClients";
            this.rbAllClients.Size = new Size(71, 16);
            this.rbAllClients.TabIndex = 0;
            this.rbAllClients.TabStop = true;
            this.rbAllClients.Text = "All Clients";
            this.rbAllClients.ThemeName = "Windows7";
            this.rbAllClients.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbAllClients.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            //
            // radGroupBox2
            //
            this.radGroupBox2.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.rbSortByInvoiceNumber);
            this.radGroupBox2.Controls.Add(this.rbSortByInvoiceDate);
            this.radGroupBox2.Controls.Add(this.rbSortByClient);
            this.radGroupBox2.HeaderText = "Sort By";
            this.radGroupBox2.Location = new Point(84, 180);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.RootElement.Padding = new Padding(2, 18, 2, 2);
            this.radGroupBox2.Size = new Size(368, 57);
            this.radGroupBox2.TabIndex = 1;
            this.radGroupBox2.Text = "Sort By";
            this.radGroupBox2.ThemeName = "Windows7";
            //
            // rbSortByClient
            //
            this.rbSortByClient.Location = new Point(19, 31);
            this.rbSortByClient.Name = "rbSortByClient";
            this.rbSortByClient.Size = new Size(82, 16);
            this.rbSortByClient.TabIndex = 0;
            this.rbSortByClient.TabStop = true;
            this.rbSortByClient.Text = "Client Name";
            this.rbSortByClient.ThemeName = "Windows7";
            this.rbSortByClient.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            //
            // rbSortByInvoiceDate
            //
            this.rbSortByInvoiceDate.Location = new Point(131, 31);
            this.rbSortByInvoiceDate.Name = "rbSortByInvoiceDate";
            this.rbSortByInvoiceDate.Size = new Size(83, 16);
            this.rbSortByInvoiceDate.TabIndex = 1;
            this.rbSortByInvoiceDate.Text = "Invoice Date";
            this.rbSortByInvoiceDate.ThemeName = "Windows7";
            //
            // rbSortByInvoiceNumber
            //
            this.rbSortByInvoiceNumber.Location = new Point(234, 31);
            this.rbSortByInvoiceNumber.Name = "rbSortByInvoiceNumber";
            this.rbSortByInvoiceNumber.Size = new Size(99, 16);
            this.rbSortByInvoiceNumber.TabIndex = 2;
            this.rbSortByInvoiceNumber.Text = "Invoice Number";
            this.rbSortByInvoiceNumber.ThemeName = "Windows7";
            //
            // FrmUnpaidInvoice
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(589, 250);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmUnpaidInvoice";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Unpaid Invoice Report";
            this.ThemeName = "Windows7";
            this.Load += new EventHandler(this.frmUnpaidInvoiceReport_Load);
            ((ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((ISupportInitialize)(this.rbAllClientAnalysis)).EndInit();
            ((ISupportInitialize)(this.ddlClient)).EndInit();
            ((ISupportInitialize)(this.rbGroupByClient)).EndInit();
            ((ISupportInitialize)(this.rbAllClients)).EndInit();
            ((ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((ISupportInitialize)(this.rbSortByClient)).EndInit();
            ((ISupportInitialize)(this.rbSortByInvoiceDate)).EndInit();
            ((ISupportInitialize)(this.rbSortByInvoiceNumber)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
