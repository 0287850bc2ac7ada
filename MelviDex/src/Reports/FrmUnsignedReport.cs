/*
 * Lets the user pick filters for the unsigned report and runs it as a PDF. The Load handler
 * creates the lookup client, fills the process server and client drop-downs (each with a blank
 * entry whose id is -1), loads the court grid and fetches the report definition. The scope radios
 * and drop-down changes turn the affidavit options on or off, apply security-client preferences
 * and then law-firm defaults, and reload courts through PopulateCourts. PopulateCourts caches the
 * result by the last ids it used. Generate turns every control into named string parameters and
 * opens FrmPdfViewer modally. Load must run first, because every server call and the report id
 * depend on state it sets.
 */
#region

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
using Enumerations = Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

#endregion

namespace MelviDex.Reports
{
    public partial class FrmUnsignedReport : QuataVo
    {
        /// <summary>
        /// Logger for this form's type; every failure path below writes through it using
        /// MbUtility.Logit.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Lookup client built in Load from the current user's credentials and server URI; every
        /// list, law-firm and court query goes through it, so nothing may query before Load has
        /// assigned it.
        /// </summary>
        private RalsaRex _mbLookup;
        /// <summary>
        /// Report definition fetched in Load; cmdGenerateReport_Click reads its ReportAppId.Value
        /// as the run configuration's ReportId.
        /// </summary>
        private ApplicationReportItem _mRptField;
        /// <summary>
        /// Active courts for the current scope, bound to gvCourts; the grid's Select column writes
        /// SelectedCourt on these objects, and generate reads those flags to build court_ids.
        /// </summary>
        private BindingList<ExtCourtItem> _mCourts;
        /// <summary>
        /// Process server id from the last successful PopulateCourts; with _nLastClientId it forms
        /// the cache key that lets PopulateCourts skip a refetch.
        /// </summary>
        private int? _nLastProcessServerId;
        /// <summary>
        /// Client id from the last successful PopulateCourts, null when the courts were loaded for
        /// no specific client.
        /// </summary>
        private int? _nLastClientId;

        /// <summary>
        /// Only builds the designer controls; data loading and control setup wait for the Load
        /// event.
        /// </summary>
        public FrmUnsignedReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared handler for the All, By Process Server and By Client radios. Each branch acts
        /// only when its radio turns On, so the Off event from the radio being left is ignored. All
        /// disables the affidavit options and both drop-downs. Process Server and Client enable the
        /// options and their own drop-down, then reload courts for the current selection.
        /// </summary>
        private void ReportToggleChanged(object sender, StateChangedEventArgs args)
        {
            // Any sender that is not an MbguiRadioButton is ignored.
            var r = sender as MbguiRadioButton;
            if (r == null) return;
            if (r == rbFieldAll && args.ToggleState == Enumerations.ToggleState.On)
            {
                // "UNSIGNED" tells the court lookup which report the list is for; null ids mean no
                // process server or client filter.
                PopulateCourts(null, null, "UNSIGNED");
                chkIncludeAffidavitsToBeSigned.Enabled = false;
                chkIncludeAffidavitsToBeSigned.Checked = false;

                // Resets the affidavit options to the same state Load sets: Certification on,
                // upper case and totals cleared, everything disabled.
                rbCertification.ToggleState = Enumerations.ToggleState.On;
                rbCertification.Enabled = false;
                rbNotary.Enabled = false;
                rbCertificationAndNotary.Enabled = false;
                chkUseUpperCase.Enabled = false;
                chkUseUpperCase.Checked = false;
                chkIncludeTotals.Enabled = false;
                chkIncludeTotals.Checked = false;

                // Disabling both drop-downs also makes DdlSelectedIndexChanged skip them, since it
                // branches on Enabled rather than on the sender.
                ddlProcessServer.Enabled = false;

                ddlClient.Enabled = false;
            }
            if (r == rbFieldProcessServer && args.ToggleState == Enumerations.ToggleState.On)
            {
                chkIncludeAffidavitsToBeSigned.Enabled = true;
                rbCertification.Enabled = true;
                rbNotary.Enabled = true;
                rbCertificationAndNotary.Enabled = true;
                chkUseUpperCase.Enabled = true;
                chkIncludeTotals.Enabled = true;

                ddlProcessServer.Enabled = true;

                ddlClient.Enabled = false;

                // SelectedIndex is -1 with nothing selected; the blank entry has UserProfileId -1.
                // Both cases load courts with no process server filter.
                if (ddlProcessServer.SelectedIndex >= 0)
                {
                    var proc = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
                    if (proc != null && proc.UserProfileId != -1)
                    {
                        PopulateCourts(proc.UserProfileId, null, "UNSIGNED");
                    }
                    else PopulateCourts(null, null, "UNSIGNED");
                }
                else PopulateCourts(null, null, "UNSIGNED");
            }
            if (r == rbFieldClient && args.ToggleState == Enumerations.ToggleState.On)
            {
                chkIncludeAffidavitsToBeSigned.Enabled = true;
                rbCertification.Enabled = true;
                rbNotary.Enabled = true;
                rbCertificationAndNotary.Enabled = true;
                chkUseUpperCase.Enabled = true;
                chkIncludeTotals.Enabled = true;

                // Security-client preferences come first: "N", "C" or "B" (any case) picks Notary,
                // Certification or Both; any other value leaves the current radio as it is.
                if ("N".Equals(MbApplication.MSecurityClient.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase)) rbNotary.ToggleState = Enumerations.ToggleState.On;
                if ("C".Equals(MbApplication.MSecurityClient.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase)) rbCertification.ToggleState = Enumerations.ToggleState.On;
                if ("B".Equals(MbApplication.MSecurityClient.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase)) rbCertificationAndNotary.ToggleState = Enumerations.ToggleState.On;
                chkUseUpperCase.Checked = MbApplication.MSecurityClient.PreferAffidavitUpperCase;
                chkIncludeTotals.Checked = MbApplication.MSecurityClient.PreferAffidavitIncludeTotals;

                ddlClient.Enabled = true;

                ddlProcessServer.Enabled = false;

                // The chosen client's law-firm record then overrides the preferences: 'N', 'C' or
                // 'B' for notary, 'Y' or 'N' for the two checkboxes, and any other character keeps
                // the preference value.
                if (ddlClient.SelectedIndex >= 0)
                {
                    // Direct cast, so the blank entry (ClientId -1) also reaches GetLawFirm. A
                    // failed lookup is only logged, and the preference values stay in place.
                    var client = (LawFirmItem)ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem;
                    try
                    {
                        var lf = _mbLookup.GetLawFirm(client.ClientId,false);
                        if (lf.DefaultNotary.Equals('N')) rbNotary.ToggleState = Enumerations.ToggleState.On;
                        if (lf.DefaultNotary.Equals('C')) rbCertification.ToggleState = Enumerations.ToggleState.On;
                        if (lf.DefaultNotary.Equals('B')) rbCertificationAndNotary.ToggleState = Enumerations.ToggleState.On;
                        if (lf.DefaultAffidavitUppercase.Equals('Y')) chkUseUpperCase.Checked = true;
                        if (lf.DefaultAffidavitUppercase.Equals('N')) chkUseUpperCase.Checked = false;
                        if (lf.DefaultAffidavitIncludeTotals.Equals('Y')) chkIncludeTotals.Checked = true;
                        if (lf.DefaultAffidavitIncludeTotals.Equals('N')) chkIncludeTotals.Checked = false;
                    }
                    catch (Exception)
                    {
                        Logger.Error(MbUtility.Logit("UNSIGNEDREPORT", "Cannot get lawfirm defaults"
                            ,MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                    }
                    // Client id -1 or a null item loads courts with no client filter.
                    if (client != null && client.ClientId != -1)
                    {
                        PopulateCourts(null, client.ClientId, "UNSIGNED");
                    }
                    else PopulateCourts(null, null, "UNSIGNED");
                }
                else PopulateCourts(null, null, "UNSIGNED");
            }
        }

        /// <summary>
        /// Loads the active courts for the report and filter ids and rebinds the grid. A failure
        /// shows an error and closes the form with Abort. The server is skipped when courts are
        /// cached and the new ids match the last ones. Only two cases count as a match: both ids
        /// have values on both sides and are equal, or both are null on both sides. Example: last
        /// (5, null) and a new call (5, null) fails both guards and goes to the server.
        /// </summary>
        private void PopulateCourts(int? pProcessServerId, int? pClientId, string pReportName)
        {
            // Match where both ids have values: the cached courts are non-empty, and both last ids
            // equal the new ones.
            if (_mCourts != null && _mCourts.Count > 0
                && _nLastClientId.HasValue == pClientId.HasValue
                && _nLastClientId.HasValue
                && _nLastClientId == pClientId
                && _nLastProcessServerId.HasValue == pProcessServerId.HasValue
                && _nLastProcessServerId.HasValue
                && _nLastProcessServerId == pProcessServerId)
            {
                return;
            }
            // Match where all four ids are null: for example the first (null, null) load in Load,
            // then switching back to All.
            if (_mCourts != null && _mCourts.Count > 0
                && _nLastClientId.HasValue == pClientId.HasValue
                && !_nLastClientId.HasValue
                && _nLastProcessServerId.HasValue == pProcessServerId.HasValue
                && !_nLastProcessServerId.HasValue)
            {
                return;
            }
            try
            {
                // An empty or null result is never cached, because both guards require
                // _mCourts.Count > 0; the next call asks the server again.
                var lst = _mbLookup.ListCourtsByReport(pProcessServerId, pClientId, pReportName);
                if (lst != null && lst.Count > 0)
                {
                    _mCourts = new BindingList<ExtCourtItem>();
                    // Only active courts are copied. SelectedCourt starts false, so every reload
                    // clears the ticks the user made.
                    foreach (var o in lst.Where(s => s.IsActive))
                    {
                        var oExt = new ExtCourtItem
                        {
                            CourtId = o.CourtId,
                            IsActive = o.IsActive,
                            Name = o.Name,
                            ShowInList = o.ShowInList,
                            SelectedCourt = false

                        };
                        _mCourts.Add(oExt);
                    }
                    PopulateGrid(_mCourts);
                    // The grid stays read-only while Select All Courts is ticked;
                    // cbAllCourts_ToggleStateChanged keeps this in step afterwards.
                    gvCourts.Enabled = !chkAllCourts.Checked;
                }
                else
                {
                    _mCourts = new BindingList<ExtCourtItem>();
                    PopulateGrid(_mCourts);
                }
                // The cache key is written only after a fetch succeeds, so an exception leaves the
                // previous key.
                _nLastProcessServerId = pProcessServerId;
                _nLastClientId = pClientId;
            }
            catch (Exception error)
            {
                Logger.Error(MbUtility.Logit("UNASSIGNED REPORT", "Populate Courts failed. [" + error.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("An error occurred while refreshing the list of courts.  Please try again or contact your administrator.", "POPULATE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                // Abort lets the caller of ShowDialog tell a court-load failure apart from a
                // normal close (OK) or a Load failure (Cancel).
                DialogResult = DialogResult.Abort;
                Close();
            }

        }

        /// <summary>
        /// Builds the report parameters from the controls and shows the PDF. Validation happens
        /// first: a By Process Server or By Client scope without a real selection shows a message
        /// and returns before anything is run. Every parameter is a one-element string array. An
        /// unused or unset filter is sent as a single null element rather than left out.
        /// </summary>
        private void cmdGenerateReport_Click(object sender, EventArgs e)
        {
            // ReportAppId.Value throws InvalidOperationException if the report definition has no
            // id; _mRptField must have been loaded in Load.
            var runConfiguration = new MBReportRunConfiguration
            {
                ReportFormat = MBFormatType.PDF,
                ReportId = _mRptField.ReportAppId.Value
            };

            // Create parameters to pass to the report
            var lstParams = new List<MBReportParameter>();

            // All scope: new string[1] holds one null, so both process_server_id and client_id go
            // out unfiltered.
            if (rbFieldAll.ToggleState == Enumerations.ToggleState.On)
            {
                MBReportParameter oParm;
                oParm = new MBReportParameter
                {
                    ParameterName = "process_server_id",
                    ParameterValues = new string[1]
                };
                lstParams.Add(oParm);
                oParm = new MBReportParameter
                {
                    ParameterName = "client_id",
                    ParameterValues = new string[1]
                };
                lstParams.Add(oParm);

            }
            // Exactly one of the three scope radios is On, so only one of these blocks adds the
            // two id parameters.
            if (rbFieldProcessServer.ToggleState == Enumerations.ToggleState.On)
            {
                // An empty selection and the blank -1 entry both count as no process server.
                if (ddlProcessServer.SelectedIndex >= 0)
                {
                    var proc = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
                    if (proc != null && proc.UserProfileId != -1)
                    {
                        MBReportParameter oParm;
                        oParm = new MBReportParameter
                        {
                            ParameterName = "process_server_id",
                            ParameterValues = new[] { proc.UserProfileId.ToString() }
                        };
                        lstParams.Add(oParm);
                        oParm = new MBReportParameter
                        {
                            ParameterName = "client_id",
                            ParameterValues = new string[1]
                        };
                        lstParams.Add(oParm);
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
            }
            if (rbFieldClient.ToggleState == Enumerations.ToggleState.On)
            {
                if (ddlClient.SelectedIndex >= 0)
                {
                    // Unlike the toggle handler, this uses an as-cast, so a non-LawFirmItem row
                    // takes the "client required" path.
                    var client = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    if (client != null && client.ClientId != -1)
                    {
                        MBReportParameter oParm;
                        oParm = new MBReportParameter
                        {
                            ParameterName = "process_server_id",
                            ParameterValues = new string[1]
                        };
                        lstParams.Add(oParm);
                        oParm = new MBReportParameter
                        {
                            ParameterName = "client_id",
                            ParameterValues = new[] { client.ClientId.ToString() }
                        };
                        lstParams.Add(oParm);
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

            // court_ids is a comma-joined list of ticked courts, for example courts 3 and 7 give
            // "3,7". It stays null when Select All Courts is on, and also when no court is ticked.
            string courtIds = null;
            if (chkAllCourts.ToggleState == Enumerations.ToggleState.Off)
            {
                var bldr = new StringBuilder();
                foreach (var o in _mCourts)
                {
                    if (o.SelectedCourt)
                    {
                        if (bldr.Length > 0) bldr.Append(",");
                        bldr.Append(o.CourtId);
                    }
                }
                if (bldr.Length > 0) courtIds = bldr.ToString();
            }
            MBReportParameter newOparm = default(MBReportParameter);
            newOparm = new MBReportParameter
            {
                ParameterName = "court_ids",
                ParameterValues = new[] { courtIds }
            };
            lstParams.Add(newOparm);
            // return_date is null unless Specific Return Date is chosen and the date control has a
            // value; the date is formatted with the current culture's short date pattern.
            DateTime? rDate = null;
            if (rbSpecificReturnDate.ToggleState == Enumerations.ToggleState.On)
            {
                if (dtReturnDate.CalendarDate.HasValue)
                {
                    rDate = dtReturnDate.CalendarDate.Value;
                }
            }
            newOparm = new MBReportParameter
            {
                ParameterName = "return_date",
                ParameterValues = new[] { rDate.HasValue ? rDate.Value.ToShortDateString() : null }
            };
            lstParams.Add(newOparm);

            // Booleans go out as bool.ToString(), so "True" or "False".
            var bRushOnly = chkRushOnly.ToggleState == Enumerations.ToggleState.On;
            newOparm = new MBReportParameter
            {
                ParameterName = "rush_only",
                ParameterValues = new[] { bRushOnly.ToString() }
            };
            lstParams.Add(newOparm);

            var bFileAffidavit = chkFileAffidavit.ToggleState == Enumerations.ToggleState.On;
            newOparm = new MBReportParameter
            {
                ParameterName = "file_affidavit_only",
                ParameterValues = new[] { bFileAffidavit.ToString() }
            };
            lstParams.Add(newOparm);

            // sort_order 1 is Last Service Date (the designer default) and 2 is Return Date.
            var iSortOrder = 1;
            if (rbReturnDate.ToggleState == Enumerations.ToggleState.On)
            {
                iSortOrder = 2;
            }

            newOparm = new MBReportParameter
            {
                ParameterName = "sort_order",
                ParameterValues = new[] { iSortOrder.ToString() }
            };
            lstParams.Add(newOparm);

            newOparm = new MBReportParameter
            {
                ParameterName = "security_client_id",
                ParameterValues = new[] { MbApplication.MUser.SecurityClientId.ToString() }
            };
            lstParams.Add(newOparm);

            // Fixed "false" for this screen-preview run.
            newOparm = new MBReportParameter
            {
                ParameterName = "bForPrint",
                ParameterValues = new[] { "false" }
            };
            lstParams.Add(newOparm);

            var bIncludeSummaryPage = chkIncludeProcessServerSummary.ToggleState == Enumerations.ToggleState.On;
            newOparm = new MBReportParameter
            {
                ParameterName = "include_summary",
                ParameterValues = new[] { bIncludeSummaryPage.ToString() }
            };
            lstParams.Add(newOparm);

            var bIncludeSummaryPageClient = chkIncludeClientSummary.ToggleState == Enumerations.ToggleState.On;
            newOparm = new MBReportParameter
            {
                ParameterName = "include_summary_client",
                ParameterValues = new[] { bIncludeSummaryPageClient.ToString() }
            };
            lstParams.Add(newOparm);
            // Affidavit parameters are added only for the Process Server or Client scope with the
            // box ticked. SpecialProcessing "AttachAffidavit" is set only in that case.
            if (rbFieldProcessServer.ToggleState == Enumerations.ToggleState.On || rbFieldClient.ToggleState == Enumerations.ToggleState.On)
            {
                if (chkIncludeAffidavitsToBeSigned.Checked)
                {
                    runConfiguration.SpecialProcessing = "AttachAffidavit";
                    // Starts at "C"; the radios are exclusive, so at most one of the next two
                    // checks changes it to "B" or "N".
                    var sNotary = "C";
                    if (rbCertificationAndNotary.ToggleState == Enumerations.ToggleState.On) sNotary = "B";
                    if (rbNotary.ToggleState == Enumerations.ToggleState.On) sNotary = "N";
                    newOparm = new MBReportParameter
                    {
                        ParameterName = "pUseNotary",
                        ParameterValues = new[] { sNotary }
                    };
                    lstParams.Add(newOparm);
                    newOparm = new MBReportParameter
                    {
                        ParameterName = "pUseUpperCase",
                        ParameterValues = new[] { (chkUseUpperCase.ToggleState == Enumerations.ToggleState.On).ToString() }
                    };
                    lstParams.Add(newOparm);
                    newOparm = new MBReportParameter
                    {
                        ParameterName = "pIncludeTotals",
                        ParameterValues = new[] { (chkIncludeTotals.ToggleState == Enumerations.ToggleState.On).ToString() }
                    };
                    lstParams.Add(newOparm);
                }

            }

            // Local time of the run, as short date plus short time in the current culture.
            newOparm = new MBReportParameter
            {
                ParameterName = "dtLocal",
                ParameterValues = new[] { DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() }
            };
            lstParams.Add(newOparm);

            runConfiguration.ReportParameters = lstParams.ToArray();

            // Shows a wait cursor while the modal viewer runs. The using block disposes the
            // viewer, and finally restores the cursor even if the viewer throws.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (var oForm = new FrmPdfViewer(runConfiguration, false))
                {
                    oForm.ShowDialog();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Prepares the form before it is shown. It sets shortcuts and the affidavit control
        /// defaults, creates the lookup client, fills both drop-downs, loads the initial court list
        /// and fetches the report definition. Any failure logs and closes the form with Cancel.
        /// </summary>
        private void frmUnsignedReport_Load(object sender, EventArgs e)
        {
            // With no logged-in user there are no credentials for the lookup client, so the form
            // closes at once.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }
            try
            {
                // Ctrl+Q closes and Ctrl+P generates; the tooltips show these keys.
                cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
                cmdCloseForm.ToolTipText = "Ctrl-q";
                cmdGenerate.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.P));
                cmdGenerate.ToolTipText = "Ctrl-P";
                // Overrides the designer's LimitToText = false, so typed text must match an entry.
                ddlProcessServer.LimitToText = true;
                ddlClient.LimitToText = true;
                // Sets the process-wide RadMessageBox localization provider, not just this form's.
                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
                // Same state that ReportToggleChanged sets for the All scope, which the designer
                // selects initially.
                ddlClient.Enabled = false;
                ddlProcessServer.Enabled = false;
                chkIncludeAffidavitsToBeSigned.Enabled = false;
                chkIncludeAffidavitsToBeSigned.Checked = false;
                rbCertification.ToggleState = Enumerations.ToggleState.On;
                rbCertification.Enabled = false;
                rbCertificationAndNotary.Enabled = false;
                rbNotary.Enabled = false;
                chkUseUpperCase.Enabled = false;
                chkUseUpperCase.Checked = false;
                chkIncludeTotals.Enabled = false;
                chkIncludeTotals.Checked = false;
                // Must come before every query below; the event handlers also rely on this
                // instance.
                _mbLookup = new RalsaRex(MbApplication.MUser.UserName,
                    MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId,
                    MbGlobals.Mbserveruri);
                // Users limited to process-server work get their own profile list; all other users
                // get every process server, with the local cache passed in.
                var lst = MbApplication.MIsProcessServerOnly
                    ? _mbLookup.ListUserProfileByUserName()
                    : _mbLookup.ListProcessServers(MbApplication.MLocalCache);
                // Blank entry meaning no specific process server. The handlers map id -1 to a null
                // filter. It is added only when the list is non-empty.
                var allProcessServers = new UserProfileItem()
                {
                    UserProfileId = -1,
                    Name = "",
                    IsActive = true
                };

                if (lst != null && lst.Count > 0)
                {
                    lst.Add(allProcessServers);
                    ddlProcessServer.DisplayMember = "Name";
                    ddlProcessServer.ValueMember = "UserProfileId";
                    // Inactive profiles are dropped. The default string comparer sorts "" first,
                    // so the blank entry tops the list.
                    ddlProcessServer.DataSource = lst.Where(s => s.IsActive).OrderBy(s => s.Name);

                }

                // Clients follow the same pattern, with a blank ClientId -1 entry for no specific
                // client.
                var lst2 = _mbLookup.ListLawFirms(MbApplication.MLocalCache);
                var allClients = new LawFirmItem
                {
                    ClientCode = "",
                    ClientId = -1,
                    IsActive = true,
                    Name = ""
                };
                if (lst2 != null && lst2.Count > 0)
                {
                    lst2.Add(allClients);

                    var newList = MbLawFirm.GetList(MbApplication.MSecurityClient.SearchClientByCode, lst2);

                    ddlClient.DisplayMember = "DisplayFirmName";
                    ddlClient.ValueMember = "ClientId";
                    // Sorted by ClientCode when the security client searches by code, otherwise by
                    // Name; either way the blank entry's empty key sorts first.
                    ddlClient.DataSource = MbApplication.MSecurityClient.SearchClientByCode ? newList.Where(s => s.IsActive).OrderBy(s => s.ClientCode) : newList.Where(s => s.IsActive).OrderBy(s => s.Name);
                }

                // Initial unfiltered load; a non-empty result seeds the (null, null) cache key.
                PopulateCourts(null, null, "UNSIGNED");

                // A missing report definition closes the form with Cancel, and so do errors caught
                // by the outer handler.
                try
                {
                    // Loaded last, after the drop-downs and courts, so a missing definition still
                    // closes the form with Cancel.
                    _mRptField = _mbLookup.GetApplicationReport("UNSIGNED");
                }
                catch (Exception error)
                {
                    Logger.Error(MbUtility.Logit("UnsignedReportLoad", "Error: " + error.Message
                    , MbApplication.MUser.UserName, MbApplication.MSecurityClient.SecurityClientId));
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The unsigned report is not configured on the server.  Please contact your administrator.", "REPORT NOT CONFIGURED", MessageBoxButtons.OK, RadMessageIcon.Error);
                    Logger.Error(MbUtility.Logit("FORMLOAD", GetType().FullName + ": Unsigned report is not configured on the server." + "", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the lookup setup, the list loads and control setup; a
                // court-load failure is handled inside PopulateCourts instead.
                Logger.Error(MbUtility.Logit("FORMLOAD", GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                DialogResult = DialogResult.Cancel;
                Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #region AutoComplete

        /// <summary>
        /// Rejects a typed character when the text plus that character matches no item, so the box
        /// can hold only prefixes of entries. For example, with "Sm" typed, 'x' is swallowed if
        /// FindString("Smx") returns -1. Backspace clears the whole text instead of one character.
        /// </summary>
        private void TxtGenericKeyPress(object sender, KeyPressEventArgs e)
        {
            var dd = sender as RadDropDownTextBoxElement;
            // Climbs three Parent levels from the text box element to its drop-down list element.
            // Any other sender gives null and the method returns.
            var ddl = (RadDropDownListElement)dd?.Parent.Parent.Parent;
            if (ddl == null) return;
            if (e.KeyChar != (char)Keys.Back)
            {
                var searchTest = dd.Text + e.KeyChar;
                if (ddl.FindString(searchTest) == -1)
                {
                    e.Handled = true;
                }
            }
            else dd.Text = "";
        }

        #endregion AutoComplete

        /// <summary>
        /// Setting DialogResult on a modal form closes it; OK marks a normal close.
        /// </summary>
        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reacts only when turned On. The pair is exclusive, so rbSpecificReturnDate's own On
        /// handler re-enables the date control.
        /// </summary>
        private void rbReturnDateAll_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == Enumerations.ToggleState.On)
            {
                dtReturnDate.Enabled = false;
            }
        }

        private void rbSpecificReturnDate_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == Enumerations.ToggleState.On)
            {
                dtReturnDate.Enabled = true;
            }
        }

        /// <summary>
        /// The court grid is editable only while Select All Courts is unticked; generate ignores
        /// the ticks when it is on.
        /// </summary>
        private void cbAllCourts_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            gvCourts.Enabled = (args.ToggleState != Enumerations.ToggleState.On);
        }

        /// <summary>
        /// Rebinds the grid to the given courts. Columns and the data source are cleared first so
        /// repeated calls do not stack columns. The bound rows are the same ExtCourtItem objects,
        /// so ticks made in the grid show up in _mCourts.
        /// </summary>
        private void PopulateGrid(BindingList<ExtCourtItem> lstSr)
        {
            gvCourts.AutoGenerateColumns = false;
            gvCourts.Columns.Clear();
            gvCourts.DataSource = null;

            // Binds active courts ordered by CourtCode; the Select column writes each row's
            // SelectedCourt.
            gvCourts.DataSource = lstSr.Where(s => s.IsActive == true).OrderBy(s => s.CourtCode);

            var dgvChkIncOpt = new GridViewCheckBoxColumn
            {
                Name = @"Select",
                HeaderText = @"Select",
                FieldName = @"SelectedCourt",
                Width = 70
            };
            gvCourts.Columns.Add(dgvChkIncOpt);
            // Court names are read-only; only the Select column can be edited.
            var dgvCellCode = new GridViewTextBoxColumn
            {
                Name = @"Name",
                HeaderText = @"Court",
                FieldName = @"Name",
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 300,
                ReadOnly = true,
                WrapText = false
            };
            gvCourts.Columns.Add(dgvCellCode);
        }

        /// <summary>
        /// Shared by both drop-downs. It branches on which drop-down is enabled rather than on the
        /// sender, so only the drop-down enabled by the current scope acts. A change fired by the
        /// disabled one re-runs the enabled one's branch, and with unchanged ids PopulateCourts may
        /// return from its cache.
        /// </summary>
        private void DdlSelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (ddlClient.Enabled)
            {
                if (ddlClient.SelectedIndex >= 0)
                {
                    var client = (LawFirmItem)ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem;
                    try
                    {
                        // Here the security-client preferences sit inside the try after
                        // GetLawFirm, so a failed lookup leaves the affidavit options unchanged
                        // instead of resetting them to preferences.
                        var lf = _mbLookup.GetLawFirm(client.ClientId, false);
                        if ("N".Equals(MbApplication.MSecurityClient.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase)) rbNotary.ToggleState = Enumerations.ToggleState.On;
                        if ("C".Equals(MbApplication.MSecurityClient.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase)) rbCertification.ToggleState = Enumerations.ToggleState.On;
                        if ("B".Equals(MbApplication.MSecurityClient.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase)) rbCertificationAndNotary.ToggleState = Enumerations.ToggleState.On;
                        chkUseUpperCase.Checked = MbApplication.MSecurityClient.PreferAffidavitUpperCase;
                        chkIncludeTotals.Checked = MbApplication.MSecurityClient.PreferAffidavitIncludeTotals;

                        if (lf.DefaultNotary.Equals('N')) rbNotary.ToggleState = Enumerations.ToggleState.On;
                        if (lf.DefaultNotary.Equals('C')) rbCertification.ToggleState = Enumerations.ToggleState.On;
                        if (lf.DefaultNotary.Equals('B')) rbCertificationAndNotary.ToggleState = Enumerations.ToggleState.On;
                        if (lf.DefaultAffidavitUppercase.Equals('Y')) chkUseUpperCase.Checked = true;
                        if (lf.DefaultAffidavitUppercase.Equals('N')) chkUseUpperCase.Checked = false;
                        if (lf.DefaultAffidavitIncludeTotals.Equals('Y')) chkIncludeTotals.Checked = true;
                        if (lf.DefaultAffidavitIncludeTotals.Equals('N')) chkIncludeTotals.Checked = false;
                    }
                    catch (Exception)
                    {
                        Logger.Error(MbUtility.Logit("UNSIGNEDREPORT", "Cannot get lawfirm defaults"
                            , MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                    }
                    // Blank entry (-1) or a null item loads courts with no client filter.
                    if (client != null && client.ClientId != -1)
                    {
                        PopulateCourts(null, client.ClientId, "UNSIGNED");
                    }
                    else PopulateCourts(null, null, "UNSIGNED");
                }
                else PopulateCourts(null, null, "UNSIGNED");
            }

            // Process server branch: the blank entry or no selection loads courts with no process
            // server filter; otherwise courts are loaded for the chosen profile id.
            if (ddlProcessServer.Enabled)
            {
                if (ddlProcessServer.SelectedIndex >= 0)
                {
                    var proc = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
                    if (proc != null && proc.UserProfileId != -1)
                    {
                        PopulateCourts(proc.UserProfileId, null, "UNSIGNED");
                    }
                    else PopulateCourts(null, null, "UNSIGNED");
                }
                else PopulateCourts(null, null, "UNSIGNED");
            }
        }

    }


}
