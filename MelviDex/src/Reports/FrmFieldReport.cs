/*
 * Lets the user choose filters for a field report and opens the result as a PDF in a viewer
 * dialog. The filters are all work, one process server or one client, plus courts, return date,
 * sort order and option flags. The load handler creates the lookup service, fills both dropdowns
 * and does the first court fetch, so every other handler depends on it having run. The mode
 * buttons and dropdown changes refresh the court grid through PopulateCourts, which remembers the
 * last ids it fetched for. The generate handler reads the controls and the bound court list, turns
 * them into report parameters, looks up the report definition and hands everything to the viewer.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PDFReportViewer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

#endregion

namespace MelviDex.Reports
{
    public partial class FrmFieldReport : QuataVo
    {
        /// <summary>
        /// One logger per class, used by the load, generate and court-refresh error paths.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created in the load handler from the current user's credentials and the server URI.
        /// Every list, court and report lookup goes through it.
        /// </summary>
        private RalsaRex _mbLookup;
        /// <summary>
        /// Fetched again on each generate for the chosen report name; its ReportAppId becomes the
        /// run's report id.
        /// </summary>
        private ApplicationReportItem _mRptField;
        /// <summary>
        /// Rows bound to the court grid. The grid's checkbox column writes SelectedCourt back into
        /// these items, and generate reads them to build court_ids. PopulateCourts replaces the
        /// whole list on each fetch.
        /// </summary>
        private BindingList<ExtCourtItem> _mCourts;

        /// <summary>
        /// Ids used by the last court fetch, where null means no filter. PopulateCourts compares
        /// new arguments against these to decide whether to skip the service call.
        /// </summary>
        private int? _nLastProcessServerId;
        private int? _nLastClientId;

        public FrmFieldReport()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Shared by the All, By Process Server and By Client buttons. Each branch acts only when
        /// its button turns on, so the event for the button turning off changes nothing. The branch
        /// enables the matching dropdown and refetches courts for its selection. A negative index
        /// or the -1 sentinel item counts as no selection and gives an unfiltered fetch.
        /// </summary>
        private void ReportToggleChanged(object sender, StateChangedEventArgs args)
        {
            var o = sender as MbguiRadioButton;
            if (o == null) return;
            if (o == rbFieldAll && args.ToggleState == ToggleState.On)
            {
                ddlClient.Enabled = false;
                ddlProcessServer.Enabled = false;
                panel2.Enabled = true;
                PopulateCourts(null, null, "FIELD");
            }
            else if (o == rbFieldProcessServer && args.ToggleState == ToggleState.On)
            {
                ddlProcessServer.Enabled = true;
                ddlClient.Enabled = false;
                panel2.Enabled = true; 
                if (ddlProcessServer.SelectedIndex >= 0)
                {
                    var selectedItem = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
                    if(selectedItem != null && selectedItem.UserProfileId != -1)
                        PopulateCourts(selectedItem.UserProfileId, null, "FIELD");
                    else
                        PopulateCourts(null, null, "FIELD");
                }
                else
                    PopulateCourts(null, null, "FIELD");
            }
            if (o == rbFieldClient && args.ToggleState == ToggleState.On)
            {
                ddlClient.Enabled = true;
                ddlProcessServer.Enabled = false;

                // In client mode the option panel follows the grouping checkbox, because the
                // grouped report is sent none of the options in that panel.
                panel2.Enabled = chkSpecialGrouping.ToggleState != ToggleState.On;

                if (ddlClient.SelectedIndex >= 0)
                {
                    var selectedItem = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    if (selectedItem != null && selectedItem.ClientId != -1)
                        PopulateCourts(null, selectedItem.ClientId, "FIELD");
                    else
                        PopulateCourts(null, null, "FIELD");
                }
                else
                    PopulateCourts(null, null, "FIELD");
            }
        }

        /// <summary>
        /// Checks the selection before any service call: process server or client mode without a
        /// real item (index below zero or sentinel id -1) shows a message and returns. Each
        /// parameter carries a one-element array, and a null element means no filter for that
        /// parameter.
        /// </summary>
        private void cmdGenerateReport_Click(object sender, EventArgs e)
        {
            var frc = new MBReportRunConfiguration();
            var lstParms = new List<MBReportParameter>();

            MBReportParameter parm;    
            var reportName = "FIELD";
            string[] parmvalues;
            string strCourts;
            DateTime? datReturnDate;

            //process server parameter
            if (rbFieldAll.ToggleState == ToggleState.On) //All process servers
            {
                // In All mode both process_server_id and client_id are null, so the report is
                // limited by neither.
                parmvalues = new string[1];
                parmvalues[0] = null;
                parm = new MBReportParameter { ParameterName = "process_server_id", ParameterValues = parmvalues };
                lstParms.Add(parm);

                parmvalues = new string[1];
                parmvalues[0] = null;
                parm = new MBReportParameter { ParameterName = "client_id", ParameterValues = parmvalues };
                lstParms.Add(parm);
            }
            if (rbFieldProcessServer.ToggleState == ToggleState.On)
            {
                
                if (ddlProcessServer.SelectedIndex >= 0)
                {
                    var selectedItem = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
                    if (selectedItem != null && selectedItem.UserProfileId != -1)
                    {
                        parmvalues = new string[1];
                        parmvalues[0] = selectedItem.UserProfileId.ToString();
                        parm = new MBReportParameter { ParameterName = "process_server_id", ParameterValues = parmvalues };
                        lstParms.Add(parm);

                        parmvalues = new string[1];
                        parmvalues[0] = null;
                        parm = new MBReportParameter { ParameterName = "client_id", ParameterValues = parmvalues };
                        lstParms.Add(parm);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Please select a process server before generating the report.", "PROCESS SERVER REQUIRED",
                                       MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please select a process server before generating the report.", "PROCESS SERVER REQUIRED",
                                   MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }
            if (rbFieldClient.ToggleState == ToggleState.On)
            {
                // Grouping switches the report name to FIELDSPECIAL only in client mode; in the
                // other modes this checkbox does not affect the name.
                if (chkSpecialGrouping.ToggleState == ToggleState.On)
                    reportName = "FIELDSPECIAL";

                if (ddlClient.SelectedIndex >= 0)
                {
                    var selectedItem = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    if (selectedItem != null && selectedItem.ClientId != -1)
                    {
                        parmvalues = new string[1];
                        parmvalues[0] = null;
                        parm = new MBReportParameter { ParameterName = "process_server_id", ParameterValues = parmvalues };
                        lstParms.Add(parm);

                        parmvalues = new string[1];
                        parmvalues[0] = selectedItem.ClientId.ToString();
                        parm = new MBReportParameter { ParameterName = "client_id", ParameterValues = parmvalues };
                        lstParms.Add(parm);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Please select a client before generating the report.", "CLIENT REQUIRED",
                                       MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please select a client before generating the report.", "CLIENT REQUIRED",
                                   MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }                
            }

            // The report is looked up only after the selection checks pass. Any failure is handled
            // as a missing configuration: a message is shown, the error is logged and the form
            // closes with Cancel.
            try
            {
                //get the report
                _mRptField = _mbLookup.GetApplicationReport(reportName);
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The field report is not configured on the server.  Please contact your administrator.", "REPORT NOT CONFIGURED",
                                   MessageBoxButtons.OK, RadMessageIcon.Error);
                Logger.Error(MbUtility.Logit("FORMLOAD",
                                             GetType().FullName + ": Field report is not configured on the server. [" + ex.Message + "]",
                                             MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            
            // Output is always requested as PDF.
            frc.ReportFormat = MBFormatType.Pdf;
            frc.ReportId = _mRptField.ReportAppId.Value;

            // Skipped only when client mode and grouping are both on, which is the FIELDSPECIAL
            // case. For example, client mode with grouping off passes on the second test, and all
            // four option flags are sent.
            if (rbFieldClient.ToggleState == ToggleState.Off || chkSpecialGrouping.ToggleState == ToggleState.Off)
            {
                // SpecialProcessing is set to FIELD only when the scanned work orders box is
                // checked; otherwise it keeps the configuration's default.
                if (chkAppendScannedWO.ToggleState == ToggleState.On)
                    frc.SpecialProcessing = "FIELD"; //append scanned work orders

                //rush only parameter
                bool rOnly = chkRushOnly.ToggleState == ToggleState.On;

                parmvalues = new string[1];
                // Flags go as bool.ToString text, "True" or "False".
                parmvalues[0] = rOnly.ToString();
                parm = new MBReportParameter { ParameterName = "rush_only", ParameterValues = parmvalues };
                lstParms.Add(parm);

                //file affidavit only parameter
                bool fOnly = chkFileAffidavit.ToggleState == ToggleState.On;

                parmvalues = new string[1];
                parmvalues[0] = fOnly.ToString();
                parm = new MBReportParameter { ParameterName = "file_affidavit_only", ParameterValues = parmvalues };
                lstParms.Add(parm);

                //include summary parameter
                bool include = chkIncludeProcessServerSummary.ToggleState == ToggleState.On;

                parmvalues = new string[1];
                parmvalues[0] = include.ToString();
                parm = new MBReportParameter { ParameterName = "include_summary", ParameterValues = parmvalues };
                lstParms.Add(parm);

                //include client summary parameter
                bool includeClient = chkIncludeClientSummary.ToggleState == ToggleState.On;
                parmvalues = new string[1];
                parmvalues[0] = includeClient.ToString();
                parm = new MBReportParameter { ParameterName = "include_summary_client", ParameterValues = parmvalues };
                lstParms.Add(parm);
            }

            //courts parameter
            strCourts = null;

            //find the court setting - only necessary if the all courts checkbox is unchecked
            if (chkAllCourts.ToggleState == ToggleState.Off)
            {
                // Joins the ids of checked rows with commas. For example, rows with CourtId 3 and
                // 7 checked give "3,7". With nothing checked, strCourts stays null, the same value
                // sent when all courts is on.
                var courtIds = new StringBuilder();
                foreach (var item in _mCourts)
                {
                    if (item.SelectedCourt)
                    {
                        if (courtIds.Length > 0)
                            courtIds.Append(",");

                        courtIds.Append(item.CourtId.ToString());
                    }
                }
                if (courtIds.Length > 0)
                    strCourts = courtIds.ToString();
            }


            parmvalues = new string[1];
            parmvalues[0] = strCourts;
            parm = new MBReportParameter { ParameterName = "court_ids", ParameterValues = parmvalues };
            lstParms.Add(parm);

            //return date parameter
            datReturnDate = null;
            // return_date stays null unless the specific-date button is on and a date is chosen.
            // The date is formatted with the current culture's short date pattern.
            if (rbSpecificReturnDate.ToggleState == ToggleState.On)
            {
                if (dtReturnDate.CalendarDate != null)
                    datReturnDate = dtReturnDate.CalendarDate.Value;
            }
            parmvalues = new string[1];
            parmvalues[0] = datReturnDate == null ? null : datReturnDate.Value.ToShortDateString();
            parm = new MBReportParameter { ParameterName = "return_date", ParameterValues = parmvalues };
            lstParms.Add(parm);

            //sort parameter
            var sortOrder = 1;
            // Last service date sorts as 1 and is the default; return date sorts as 2.
            if (rbReturnDate.ToggleState == ToggleState.On) sortOrder = 2;

            parmvalues = new string[1];
            parmvalues[0] = sortOrder.ToString();
            parm = new MBReportParameter { ParameterName = "sort_order", ParameterValues = parmvalues };
            lstParms.Add(parm);

            //security client id
            parmvalues = new string[1];
            // Taken from the logged-in user, so the report runs in that user's security client.
            parmvalues[0] = MbApplication.MUser.SecurityClientId.ToString();
            parm = new MBReportParameter { ParameterName = "security_client_id", ParameterValues = parmvalues };
            lstParms.Add(parm);

            //print flag
            parmvalues = new string[1];
            // This run always sends "false" for the print flag.
            parmvalues[0] = "false"; 
            parm = new MBReportParameter { ParameterName = "bForPrint", ParameterValues = parmvalues };
            lstParms.Add(parm);

            //local date time string
            parmvalues = new string[1];
            // Timestamp from the local clock, as culture short date and short time joined by a
            // space.
            parmvalues[0] = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();

            parm = new MBReportParameter { ParameterName = "dtLocal", ParameterValues = parmvalues };
            lstParms.Add(parm);

            frc.ReportParameters = lstParms.ToArray();
            try
            {
                // A wait cursor shows while the viewer is built and shown. The finally block
                // restores the default cursor even if the viewer throws.
                Cursor.Current = Cursors.WaitCursor;
                //open the report
                using (var dlg = new FrmPdfViewer(frc, false))
                    dlg.ShowDialog();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Closes at once if no user is logged in. Any exception during setup is only logged, and
        /// the form stays open with whatever had loaded by then.
        /// </summary>
        private void frmFieldReport_Load(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            try
            {
                // Ctrl+Q closes the form and Ctrl+P generates; the tooltips show these keys.
                cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
                cmdCloseForm.ToolTipText = "Ctrl-q";

                cmdGenerate.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.P));
                cmdGenerate.ToolTipText = "Ctrl-P";

                // The designer leaves LimitToText false; it is switched on here at runtime.
                ddlProcessServer.LimitToText = true;
                ddlClient.LimitToText = true;

                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

                // Both dropdowns are disabled before their data sources are bound.
                // DdlSelectedIndexChanged acts only for an enabled dropdown, so binding triggers
                // no court fetch. The mode buttons enable the right dropdown later.
                ddlClient.Enabled = false;
                ddlProcessServer.Enabled = false;
               
                _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                //get our process server list
                List<UserProfileItem> profileList;

                // Process-server-only users get the grouping option hidden and forced off. Their
                // list comes from ListUserProfileByUserName instead of the full process server
                // list.
                if (MbApplication.MIsProcessServerOnly)
                {
                    chkSpecialGrouping.Visible = false;
                    chkSpecialGrouping.ToggleState = ToggleState.Off;

                    profileList = _mbLookup.ListUserProfileByUserName();
                }
                else
                    profileList = _mbLookup.ListProcessServers(MbApplication.MLocalCache);
                

                // Sentinel entry with id -1 and an empty name, which every handler treats as no
                // selection. It is marked active, so it passes the IsActive filter, and its empty
                // name sorts ahead of named entries. It is added only when the service returned
                // entries; otherwise the dropdown stays unbound.
                var key = new UserProfileItem { UserProfileId = -1, Name = "", IsActive = true };
                if (profileList != null && profileList.Count > 0)
                {
                    profileList.Add(key);
                    ddlProcessServer.DisplayMember = "Name";
                    ddlProcessServer.ValueMember = "UserProfileId";
                    ddlProcessServer.DataSource = profileList.Where(s => s.IsActive).OrderBy(s => s.Name);
                }

                //get our client list
                var firms = _mbLookup.ListLawFirms(MbApplication.MLocalCache);
                // Client sentinel, with id -1 and empty code and name, added only to a non-empty
                // list. The list goes through MbLawFirm.GetList and is ordered by ClientCode or by
                // Name, following the security client's SearchClientByCode setting.
                var k = new LawFirmItem {ClientCode = "", ClientId = -1, IsActive = true, Name = ""};
                if (firms != null && firms.Count > 0)
                {
                    firms.Add(k);
                    var myOj = MbLawFirm.GetList(MbApplication.MSecurityClient.SearchClientByCode, 
                        firms);

                    ddlClient.DisplayMember = "DisplayFirmName";
                    ddlClient.ValueMember = "ClientId";
                    ddlClient.DataSource =
                        MbApplication.MSecurityClient.SearchClientByCode ? 
                        myOj.Where(s => s.IsActive).OrderBy(s=>s.ClientCode) : myOj.Where(s => s.IsActive).OrderBy(s=>s.Name);
                }

                //populate the grid with all courts - DEFAULT
                PopulateCourts(null, null, "FIELD");
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("FORMLOAD", GetType().FullName + ": " + ex.Message,
                                             MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                // Resets the cursor whether setup succeeded or not.
                Cursor.Current = Cursors.Default;
            }
        }

        //checks and sees if we are using the same parameters as last pull,
        //this keeps us from re-pulling the court list every time someone clicks
        //the field radio button, cilent or process server
        private void PopulateCourts(int? pProcessServerId, int? pClientId, string pReportName)
        {
            // The skip test runs only when a non-empty list is held, so an empty earlier result
            // always refetches. It skips in two cases: both ids match with values on both sides,
            // or all four values are null. For example, last (5, null) against new (5, null) fails
            // both tests, because the client ids lack values and the process server id has one, so
            // the service is called again.
            if (_mCourts != null && _mCourts.Count > 0)
            {
                if ((_nLastClientId.HasValue == pClientId.HasValue && _nLastClientId.HasValue && _nLastClientId.Value == pClientId.Value) &&
                    (_nLastProcessServerId.HasValue == pProcessServerId.HasValue && _nLastProcessServerId.HasValue && _nLastProcessServerId.Value == pProcessServerId.Value))
                    return;
                if (_nLastClientId.HasValue == pClientId.HasValue && _nLastClientId.HasValue == false &&
                    _nLastProcessServerId.HasValue == pProcessServerId.HasValue &&
                    _nLastProcessServerId.HasValue == false)
                    return;
            }

            try
            {
                //grid and background saves list of all active courts
                var courts = _mbLookup.ListCourtsByReport(pProcessServerId, pClientId, pReportName);
                // The cache keys are stored right after the service call returns and before its
                // result is checked. If the call throws, the keys keep their earlier values.
                _nLastProcessServerId = pProcessServerId;
                _nLastClientId = pClientId;
                if (courts != null && courts.Count > 0)
                {
                    // Copies only active courts, each starting unchecked, so checks made before a
                    // refetch are lost.
                    _mCourts = new BindingList<ExtCourtItem>();
                    foreach (var court in
                        courts.Where(s => s.IsActive))
                    {
                        var local = new ExtCourtItem
                                        {
                                            CourtId = court.CourtId,
                                            IsActive = court.IsActive,
                                            Name = court.Name,
                                            ShowInList = court.ShowInList,
                                            SelectedCourt = false
                                        };
                        _mCourts.Add(local);
                    }
                    //rebind grid to the table     
                    PopulateGrid(_mCourts);
                    // Rebinding does not keep the grid's enabled state, so it is set again from
                    // the all-courts box.
                    gvCourts.Enabled = !chkAllCourts.Checked;
                }
                else
                {
                    // A null or empty result binds an empty list. The next call then skips the
                    // cache test and fetches again.
                    _mCourts = new BindingList<ExtCourtItem>();
                    PopulateGrid(_mCourts);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("FIELD REPORT", "Populate Courts failed. [" + ex.Message + "]",
                                             MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("An error occurred while refreshing the list of courts.  Please try again or contact your administrator.", "POPULATE ERROR",
                                    MessageBoxButtons.OK, RadMessageIcon.Error);
                // A court fetch failure closes the whole form with Abort after the message.
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        /// <summary>
        /// Key filter for a dropdown's text box. It climbs three parents to reach the list element,
        /// so FindString searches the items rather than the text box. Backspace clears the whole
        /// text. Any other key is rejected when the text plus that key matches no item; for
        /// example, with items "Adams" and "Baker", typing "x" after "A" is blocked.
        /// </summary>
        private void TxtGenericKeyPress(object sender, KeyPressEventArgs e)
        {
            //find the parent dropdown textbox element
            var localElement = sender as RadDropDownTextBoxElement;
            //find the parent dropdown list element, so we canuse the find string method from the list element rather than the text box element
            var localDdlElement =
                (RadDropDownListElement)localElement?.Parent.Parent.Parent;
            if (localDdlElement == null) return;
            if (e.KeyChar == (char)Keys.Back)
            {
                localElement.Text = "";
            }
            else
            {
                string typedText = localElement.Text + e.KeyChar.ToString();
                if (localDdlElement.FindString(typedText) == -1)
                {
                    e.Handled = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Setting DialogResult ends the dialog when the form is shown modally.
        /// </summary>
        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Paired with the specific-date handler: each acts only on its own button turning on, so
        /// the date box follows whichever one is selected.
        /// </summary>
        private void rbReturnDateAll_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == ToggleState.On)
            {
                dtReturnDate.Enabled = false;
            }
        }

        private void rbSpecificReturnDate_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == ToggleState.On)
            {
                dtReturnDate.Enabled = true;
            }
        }

        /// <summary>
        /// The grid is editable only while all courts is off. Checks made in the grid stay in the
        /// list but are not read while all courts is on.
        /// </summary>
        private void cbAllCourts_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            gvCourts.Enabled = args.ToggleState != ToggleState.On;
        }

        /// <summary>
        /// Columns are cleared and the data source reset to null before rebinding, so the grid
        /// drops the previous layout. With AutoGenerateColumns off, only the two columns added here
        /// appear. The checkbox column is bound to SelectedCourt, and the court name column is
        /// read-only.
        /// </summary>
        private void PopulateGrid(BindingList<ExtCourtItem> lstSr)
        {
            //use this so we don't autopopulate grid columns!
            gvCourts.AutoGenerateColumns = false;

            //clear out old tableview, this is necessary so new columns are loaded
            gvCourts.Columns.Clear();
            //reset data source
            gvCourts.DataSource = null;
            //bind grid to data
            gvCourts.DataSource = lstSr.Where(s => s.IsActive = true).OrderBy(s => s.CourtCode);
            //add checkbox column

            var cb = new GridViewCheckBoxColumn
            {
                Name = "Select",
                HeaderText = "Select",
                FieldName = "SelectedCourt",
                Width = 70
            };
            gvCourts.Columns.Add(cb);

            var ecNameColumn = new GridViewTextBoxColumn
            {
                Name = "Name",
                HeaderText = "Court",
                FieldName = "Name",
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 300,
                ReadOnly = true,
                WrapText = false
            };

            gvCourts.Columns.Add(ecNameColumn);
        }

        /// <summary>
        /// Shared by both dropdowns. It checks which dropdown is enabled rather than which one
        /// raised the event, so only the active mode's dropdown drives a refetch. In All mode both
        /// are disabled and nothing happens.
        /// </summary>
        private void DdlSelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (ddlClient.Enabled)
            {
                if (ddlClient.SelectedIndex >= 0)
                {
                    var selectedItem = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    if (selectedItem != null && selectedItem.ClientId != -1)
                        PopulateCourts(null, selectedItem.ClientId, "FIELD");
                    else
                        PopulateCourts(null, null, "FIELD");
                }
                else
                    PopulateCourts(null, null, "FIELD");
            }

            if (ddlProcessServer.Enabled)
            {
                if (ddlProcessServer.SelectedIndex >= 0)
                {
                    var selectedItem = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
                    if (selectedItem != null && selectedItem.UserProfileId != -1)
                        PopulateCourts(selectedItem.UserProfileId, null, "FIELD");
                    else
                        PopulateCourts(null, null, "FIELD");
                }
                else
                    PopulateCourts(null, null, "FIELD");
            }
        }

        private void chkSpecialGrouping_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Disables the option panel while grouping is on, whatever the mode.
            // ReportToggleChanged enables the panel again when All or process server mode is
            // chosen.
            panel2.Enabled = args.ToggleState != ToggleState.On;
        }
    }
}
