/*
 * Runs a pre-field PDF report for all clients or for one client, optionally narrowed to chosen
 * courts and to attachment and affidavit flags. On load it builds the RalsaRex lookup from the
 * signed-in user's credentials, fills the client drop-down, loads the court list and fetches the
 * two report definitions. The radio buttons and the client drop-down reload courts through
 * PopulateCourts, which replaces _mCourts and rebinds the grid. Generate reads the radio buttons,
 * checkboxes and _mCourts into a parameter array and shows it in a modal PDF viewer. _mbLookup is
 * created in the load handler, so every court reload depends on that handler having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PDFReportViewer;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;
using System.Text;
using System.ComponentModel;

namespace MelviDex.Reports
{
    public partial class FrmPreFieldReport : QuataVo
    {
        /// <summary>
        /// One logger shared by all instances, keyed on the declaring form type.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public FrmPreFieldReport()
        {
            InitializeComponent();
        }
        #region Local Variables

        /// <summary>
        /// Created in the load handler from the current user's name, password, security client id
        /// and server URI, then reused by every PopulateCourts call.
        /// </summary>
        private RalsaRex _mbLookup;

        #endregion Local Variables

        /// <summary>
        /// Both report definitions are fetched in the load handler; generate reads their
        /// ReportAppId to pick which report runs.
        /// </summary>
        private ApplicationReportItem _mRptFieldAll = null;
        private ApplicationReportItem _mRptFieldByClient = null;
        /// <summary>
        /// Replaced by each PopulateCourts call, so court check marks do not survive a reload;
        /// generate reads SelectedCourt from these items to build the court filter.
        /// </summary>
        private BindingList<ExtCourtItem> _mCourts;

        #region Event Handlers

        /// <summary>
        /// Shared by both radio buttons and acts only on the one turning On, so the Off event from
        /// the other button does nothing.
        /// </summary>
        private void ReportToggleChanged(object sender, StateChangedEventArgs args)
        {
            var toggle = sender as MbguiRadioButton;
            if (toggle != null)
            {
                if (toggle == rbPreFieldAll && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    ddlClient.Enabled = false;
                    chkFileAffidavit.Enabled = true;
                    // All Clients mode disables the client list, allows the affidavit filter and
                    // loads the courts with no client id.
                    PopulateCourts(null, "PREFIELD");

                } else if (toggle == rbPreFieldClient && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    ddlClient.Enabled = true;
                    chkFileAffidavit.Enabled = false;

                    // No selection, or the blank placeholder entry whose ClientId is -1, falls
                    // back to the courts for all clients.
                    if (ddlClient.SelectedIndex >= 0)
                    {
                        var f = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                        if (f != null && f.ClientId != -1)
                        {
                            PopulateCourts(f.ClientId, "PREFIELD");
                        }
                        else
                        {
                            PopulateCourts(null, "PREFIELD");
                        }
                    }
                    else
                    {
                        PopulateCourts(null, "PREFIELD");
                    }
                    
                }
            }
        }

        /// <summary>
        /// Builds the parameter list in a fixed order: client, courts, attachment, affidavit,
        /// security client, print flag and local time.
        /// </summary>
        private void cmdGenerateReport_Click(object sender, EventArgs e)
        {
            var mRpt = new MBReportRunConfiguration();
            var lstPara = new List<MBReportParameter>();
            MBReportParameter mPara;

            mRpt.ReportFormat = MBFormatType.PDF;

            //  Select the correct report
            if (_mRptFieldAll.ReportAppId != null && _mRptFieldByClient.ReportAppId != null)
                mRpt.ReportId = rbPreFieldAll.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On ? _mRptFieldAll.ReportAppId.Value : _mRptFieldByClient.ReportAppId.Value;

            //  Client Filter
            if (rbPreFieldAll.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                // A one-element string array holds a single null, so All Clients sends client_id
                // with a null value.
                mPara = new MBReportParameter {ParameterName = "client_id", ParameterValues = new string[1]};
                lstPara.Add(mPara);
            }

            // By Client mode needs a real client; with no selection or the -1 placeholder it warns
            // and returns without opening the report.
            if (rbPreFieldClient.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                if (ddlClient.SelectedIndex >= 0)
                {
                    var f = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    if (f != null && f.ClientId != -1)
                    {
                        // For example, a client with ClientId 42 is sent as the string "42".
                        mPara = new MBReportParameter {ParameterName = "client_id", ParameterValues = new[] { f.ClientId.ToString() }};
                        lstPara.Add(mPara);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Please select a client before generating the report.", "CLIENT REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please select a client before generating the report.", "CLIENT REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
            }

            //  All Courts or Individual Courts
            string t = null;
            // When All Courts is off, the checked court ids are joined with commas; courts 3 and 7
            // checked give "3,7".
            if (chkAllCourts.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                var lstCourts = new StringBuilder();
                foreach (var c in _mCourts)
                {
                    if (c.SelectedCourt)
                    {
                        if (lstCourts.Length > 0)
                        {
                            lstCourts.Append(",");
                        }
                        lstCourts.Append(c.CourtId.ToString());
                    }
                }

                // With no court checked the string stays empty and t remains null, the same value
                // sent when All Courts is on.
                if (lstCourts.Length > 0)
                {
                    t = lstCourts.ToString();

                }
            }
            
            // court_ids is always sent, with either the comma list or null.
            mPara = new MBReportParameter {ParameterName = "court_ids", ParameterValues = new[] { t }};
            lstPara.Add(mPara);

            //  Contains Attachment
            bool? h = null;
            if (chkAttachmentsOnly.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                h = true;
            }
            // Sends "True" when checked and null otherwise; an unchecked box never sends "False".
            mPara = new MBReportParameter { ParameterName = "contains_attachment", ParameterValues = new[] { h == null ? null : h.ToString() } };
            lstPara.Add(mPara);


            //  File Affidavit
            bool? a = null;
            // The affidavit flag counts only while its checkbox is enabled, which happens in All
            // Clients mode; a box left checked in By Client mode sends null.
            if (chkFileAffidavit.Enabled && chkFileAffidavit.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                a = true;
            }
            
            mPara = new MBReportParameter { ParameterName = "file_affidavit", ParameterValues = new[] { a == null ? null : a.ToString() } };
            lstPara.Add(mPara);
            
            //  Security Client Id
            mPara = new MBReportParameter {ParameterName = "security_client_id", ParameterValues = new[] {((MbBasePoConnection) MbApplication.MUser).SecurityClientId.ToString()}};
            lstPara.Add(mPara);

            //  bForPrint and dtLocal since we will run output to screen
            mPara = new MBReportParameter { ParameterName = "bForPrint", ParameterValues = new[] { "false" } };
            lstPara.Add(mPara);
            // Local date and time come from the short date and short time strings joined by a
            // space, so their format follows the current culture.
            mPara = new MBReportParameter {ParameterName = "dtLocal", ParameterValues = new[] {System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString()}};
            lstPara.Add(mPara);

            // The array keeps the order in which parameters were added to the list.
            mRpt.ReportParameters = lstPara.ToArray();

            try
            {
                // Wait cursor while the viewer is built and shown; the finally block restores it
                // even if the viewer throws.
                Cursor.Current = Cursors.WaitCursor;

                // The viewer is disposed once its modal dialog closes.
                using (var mF = new FrmPdfViewer(mRpt, false))
                {
                    mF.ShowDialog();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void frmPreFieldReport_Load(object sender, EventArgs e)
        {
            // Without a signed-in user the form closes before any service call is made.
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

                // The drop-down is limited to its listed text here, even though the designer
                // leaves LimitToText off.
                ddlClient.LimitToText = true;
                //  Setup our Localization processor
                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
                // Starts disabled to match the All Clients radio button, which is on by default.
                ddlClient.Enabled = false;

                //  Instantiate our WCF API
                _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                
                //  Setup Client List
                var lstFirms = _mbLookup.ListLawFirms(MbApplication.MLocalCache);
                //  Add System Default to our Client List
                var d = new LawFirmItem {ClientCode = "", ClientId = -1, IsActive = true, Name = ""};
                // The blank placeholder (ClientId -1) is added only when the server returns firms;
                // it is marked active, so it passes the IsActive filter below.
                if (lstFirms != null && lstFirms.Count > 0)
                {
                    lstFirms.Add(d);
                    var lstFirmsDerived = MbLawFirm.GetList(MbApplication.MSecurityClient.SearchClientByCode, lstFirms);
                    ddlClient.DisplayMember = "DisplayFirmName";
                    ddlClient.ValueMember = "ClientId";
                    // Active firms are sorted by client code when the security client searches by
                    // code, otherwise by name.
                    ddlClient.DataSource = MbApplication.MSecurityClient.SearchClientByCode ? lstFirmsDerived.Where(s => s.IsActive).OrderBy(s => s.ClientCode) : lstFirmsDerived.Where(s => s.IsActive).OrderBy(s => s.Name);
                }

                 //  Default to all courts
                PopulateCourts(null, "PREFIELD");

                //  Set up Reports
                try
                {
                    // Missing report definitions are handled here with their own message, log
                    // entry, Cancel result and close, apart from the outer catch.
                    _mRptFieldAll = _mbLookup.GetApplicationReport("PREFIELDALL");
                    _mRptFieldByClient = _mbLookup.GetApplicationReport("PREFIELDBYCLIENT");

                }
                catch (Exception ex)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The pre field report is not configured on the server.  Please contact your administrator.", "REPORT NOT CONFIGURED", MessageBoxButtons.OK, RadMessageIcon.Error);
                    Logger.Error(MbUtility.Logit("FORMLOAD", GetType().FullName + ": Pre Field report is not configured on the server. [" + ex.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                    DialogResult = DialogResult.Cancel;
                    Close();

                }
            }
            catch (Exception exc)
            {
                // Other load failures are logged, and the form cancels and closes.
                Logger.Error(MbUtility.Logit("FORMLOAD", GetType().FullName + ": " + exc.Message, MbApplication.MUser.UserName,MbApplication.MUser.SecurityClientId));
                DialogResult = DialogResult.Cancel;
                Close();
            }
            finally
            {
                // Resets the cursor whether the load succeeded or failed.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks the server for the courts tied to the named report and optional client id, where
        /// null means no client filter.
        /// </summary>
        private void PopulateCourts(int? pClientId, string pReportName)
        {
            try
            {
                //  Courts
                var mCourts = _mbLookup.ListCourtsByReport(null, pClientId, pReportName);
                if (mCourts != null && mCourts.Count > 0)
                {
                    _mCourts = new BindingList<ExtCourtItem>();
                    // Keeps only active courts and clears SelectedCourt on each one, so the user
                    // must re-check courts after each reload.
                    foreach (var item in mCourts.Where(s => s.IsActive))
                    {
                        var t = new ExtCourtItem
                        {
                            CourtId = item.CourtId,
                            IsActive = item.IsActive,
                            Name = item.Name,
                            ShowInList = item.ShowInList,
                            SelectedCourt = false
                        };
                        _mCourts.Add(t);
                    }

                    PopulateGrid(_mCourts);
                    // The grid is editable only while All Courts is unchecked.
                    gvCourts.Enabled = !chkAllCourts.Checked;
                }
                else
                {
                    // A null or empty server result gives an empty list and an empty grid instead
                    // of keeping the previous courts.
                    _mCourts = new BindingList<ExtCourtItem>();
                    PopulateGrid(_mCourts);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("PREFIELD REPORT", "Populate Courts failed. [" + ex.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("An error occurred while refreshing the list of courts.  Please try again or contact your administrator.", "POPULATE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                // Any failure while loading courts logs, warns, sets Abort and closes the form.
                DialogResult = DialogResult.Abort;
                Close();
            }
            
        }

        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void cbAllCourts_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Courts checked before All Courts is turned back on stay in _mCourts, but generate
            // skips them while All Courts is on.
            gvCourts.Enabled = args.ToggleState != Telerik.WinControls.Enumerations.ToggleState.On;
        }

        /// <summary>
        /// Rebuilds the columns from scratch; with AutoGenerateColumns off, only the two columns
        /// added here are shown.
        /// </summary>
        private void PopulateGrid(BindingList<ExtCourtItem> lstSr)
        {
            gvCourts.AutoGenerateColumns = false;
            gvCourts.Columns.Clear();
            // Clearing DataSource first drops the previous binding before the new active,
            // name-ordered sequence is bound.
            gvCourts.DataSource = null;
            gvCourts.DataSource = lstSr.Where(s => s.IsActive).OrderBy(s => s.Name);

            // The checkbox column is bound to SelectedCourt and is the only editable column,
            // because the court name column is read-only.
            var check = new GridViewCheckBoxColumn { Name = "Select", HeaderText = "Select", FieldName = "SelectedCourt", Width = 70 };
            gvCourts.Columns.Add(check);

            var colDescr = new GridViewTextBoxColumn
            {
                Name = "Name",
                HeaderText = "Court",
                FieldName = "Name",
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 300,
                ReadOnly = true,
                WrapText = false
            };
            gvCourts.Columns.Add(colDescr);


        }

        /// <summary>
        /// Acts only while the drop-down is enabled, so index changes in All Clients mode,
        /// including the one set during data binding on load, do not reload courts.
        /// </summary>
        private void DdlSelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddlClient.Enabled)
            {
                // Same fallback as the toggle handler: no selection or the -1 placeholder loads
                // courts for all clients.
                if (ddlClient.SelectedIndex >= 0)
                {
                    var f = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    if (f != null && f.ClientId != -1)
                    {
                        PopulateCourts(f.ClientId, "PREFIELD");
                    }
                    else
                    {
                        PopulateCourts(null, "PREFIELD");
                    }
                }
                else
                {
                    PopulateCourts(null, "PREFIELD");
                }
            }
        }
        #endregion Event Handlers
    }
}
