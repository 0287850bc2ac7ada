/*
 * Lets the user pick a person to serve and either an affidavit report or a law firm standing
 * order, then prints or previews it. The constructor stores the work order, state, standing orders
 * and report catalog, builds the list with PopulateReports, binds the person dropdown, and presets
 * the notary and checkbox options. Changing the person enables or disables list items and
 * preselects that person's DefaultReportCode. Print and Preview both go to PrintStandingOrder,
 * which fetches a PDF by standing order id and work order number, or to PrintAffidavit, which
 * builds report parameters through SetParametersForReport and opens the PDF viewer. Clicking the
 * operating state label picks another state and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PDFReportViewer;
using MelviDex.Properties;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using MbGlobals = MelviDex.PSClasses.MbGlobals;

namespace MelviDex.Affidavit
{
    public partial class FrmAffidavit : QuataVo
    {
        /// <summary>
        /// Sent to the report as the pWorkOrderId parameter.
        /// </summary>
        private readonly int _mWorkOrderId;
        /// <summary>
        /// Used to fetch the barcoded standing order PDF and to name its file.
        /// </summary>
        private readonly int _mWorkOrderNumber;
        /// <summary>
        /// Filters state-specific reports in PopulateReports; replaced when the user picks another
        /// state through the label.
        /// </summary>
        private StateItem _mCurrentState;
        /// <summary>
        /// States offered in the state picker opened from lblOperatingStates.
        /// </summary>
        private readonly List<StateItem> _mOperatingStates;
        /// <summary>
        /// Standing orders appended after the reports; may be null or empty, in which case none are
        /// listed.
        /// </summary>
        private readonly List<LawFirmSOA> _mSoa;
        /// <summary>
        /// Full report catalog; it is filtered again, never modified, each time PopulateReports
        /// runs.
        /// </summary>
        private readonly List<ApplicationReportItem> _mReportList;
        /// <summary>
        /// The list bound to lbAffidavits; a new list replaces it on each PopulateReports call.
        /// </summary>
        private List<ExtAffidavitSoa> _mListOfItems = new List<ExtAffidavitSoa>();

        /// <summary>
        /// The fields are assigned before anything else because PopulateReports reads _mReportList
        /// and _mSoa. pState is dereferenced for the label text, so it must not be null here even
        /// though PopulateReports accepts null.
        /// </summary>
        public FrmAffidavit(List<MbAffidavitDo> pListOfPts, List<ApplicationReportItem> pListOfReports, StateItem pState, int pWorkOrderId, LawFirm pLawFirm, List<LawFirmSOA> pSoa, int pWorkOrderNumber, List<StateItem> pOperatingStates)
        {
            _mWorkOrderId = pWorkOrderId;
            _mWorkOrderNumber = pWorkOrderNumber;
            _mCurrentState = pState;
            _mOperatingStates = pOperatingStates;
            _mSoa = pSoa;
            _mReportList = pListOfReports;
            InitializeComponent();
            lblOperatingStates.Text = "Operating State: " + pState.StateName;
            cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdCloseForm.ToolTipText = "Ctrl-q";
            cmdPrintAffidavit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.F));
            cmdPrintAffidavit.ToolTipText = "Ctrl-f";
            // The report list is filled before the dropdown is bound and selected, because the
            // person selection handler enables items and selects defaults in lbAffidavits.
            PopulateReports(pState);
            ddlPTS.DisplayMember = "DisplayName";
            ddlPTS.ValueMember = "PersonToServeId";
            // OrderBy sorts the persons by PositionOrder, so the entry at index 0 is the one with
            // the lowest PositionOrder.
            ddlPTS.DataSource = pListOfPts.OrderBy(s=>s.PositionOrder);
            // With no persons, print and preview are disabled, since SetParametersForReport
            // refuses to run without a selected person.
            if (ddlPTS.Items.Count > 0)
            {
                ddlPTS.SelectedIndex = 0;
            }
            else
            {
                cmdPrintAffidavit.Enabled = false;
                cmdPreview.Enabled = false;
            }

            // Security client preferences are applied first and law firm defaults afterwards, so a
            // firm value wins. Example: the client prefers "N" and the firm's DefaultNotary is
            // 'C', so Certification ends up on. Codes other than N, C or B leave the earlier
            // choice, with Certification on by default.
            if ("N".Equals(MbApplication.MSecurityClient.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase))
                rbNotary.ToggleState = ToggleState.On;

            if ("C".Equals(MbApplication.MSecurityClient.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase))
                rbCertification.ToggleState = ToggleState.On;

            if ("B".Equals(MbApplication.MSecurityClient.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase))
                rbCertificationAndNotary.ToggleState = ToggleState.On;

            if (MbApplication.MSecurityClient.PreferAffidavitUpperCase)
                chkUseUC.ToggleState = ToggleState.On;

            if (MbApplication.MSecurityClient.PreferAffidavitIncludeTotals)
                chkIncludeTotals.ToggleState = ToggleState.On;

            if (pLawFirm.DefaultNotary == 'N')
                rbNotary.ToggleState = ToggleState.On;

            if (pLawFirm.DefaultNotary == 'C')
                rbCertification.ToggleState = ToggleState.On;

            if (pLawFirm.DefaultNotary == 'B')
                rbCertificationAndNotary.ToggleState = ToggleState.On;

            // Firm values 'Y' and 'N' force the checkbox either way; any other value keeps the
            // client preference.
            if (pLawFirm.DefaultAffidavitUppercase == 'Y')
                chkUseUC.ToggleState = ToggleState.On;

            if (pLawFirm.DefaultAffidavitUppercase == 'N')
                chkUseUC.ToggleState = ToggleState.Off;

            if (pLawFirm.DefaultAffidavitIncludeTotals == 'Y')
                chkIncludeTotals.ToggleState = ToggleState.On;

            if (pLawFirm.DefaultAffidavitIncludeTotals == 'N')
                chkIncludeTotals.ToggleState = ToggleState.Off;
        }

        /// <summary>
        /// Builds the list of choices. With a null state only active reports that are not
        /// state-specific are kept; otherwise state-specific reports whose StateId matches the
        /// state are also kept, all sorted by SortOrder.
        /// </summary>
        private void PopulateReports(StateItem pState)
        {
            IOrderedEnumerable<ApplicationReportItem> repViewList;
            if (pState == null)
            {
                repViewList = _mReportList.Where(s => s.IsActive && !s.IsStateSpecific).OrderBy(s => s.SortOrder);
            }
            else
            {
                repViewList = _mReportList.Where(s =>
                    s.IsActive && (!s.IsStateSpecific ||
                                   (s.IsStateSpecific && s.StateId == pState.StateId))).OrderBy(s => s.SortOrder);
            }

            _mListOfItems = new List<ExtAffidavitSoa>();
            foreach (var i in repViewList)
            {
                // Each report is copied into a new ApplicationReportItem so that the state suffix
                // added below changes only the copy and not the entry in _mReportList. Without the
                // copy, each state change would add another suffix.
                var p = new ExtAffidavitSoa
                {
                    Reports = new ApplicationReportItem()
                    {
                        Description =  i.Description,
                        DisplayName =  i.DisplayName,
                        IsActive =  i.IsActive,
                        IsStateSpecific =  i.IsStateSpecific,
                        ReportAppId =  i.ReportAppId,
                        ReportCode =  i.ReportCode,
                        ReportGroup =  i.ReportGroup,
                        ReportName =  i.ReportName,
                        ReportPath =  i.ReportPath,
                        SortOrder =  i.SortOrder,
                        StateId =  i.StateId
                    }
                };
                if (i.IsStateSpecific && pState != null)
                {
                    // Example: a state-specific report shown as "Proof of Service" for a state
                    // named Illinois becomes "Proof of Service (Illinois)".
                    p.Reports.DisplayName = p.Reports.DisplayName + " (" + pState.StateName + ")";
                }
                
                p.IsSoa = false;
                _mListOfItems.Add(p);
            }

            // Standing orders come after all reports, sorted by Title.
            if (_mSoa != null && _mSoa.Count > 0)
            {
                foreach (var s in _mSoa.OrderBy(s=>s.Title))
                {
                    var p = new ExtAffidavitSoa
                    {
                        IsSoa = true,
                        Soa = s
                    };

                    _mListOfItems.Add(p);
                }
            }

            // The list is unbound first, then DisplayMember and ValueMember are set to
            // ExtAffidavitSoa properties, then the new list is bound. Item values are therefore
            // ReportCode strings, which the person handler compares with DefaultReportCode.
            lbAffidavits.DataSource = null;
            lbAffidavits.DisplayMember = "DisplayName";
            lbAffidavits.ValueMember = "ReportCode";
            lbAffidavits.DataSource = _mListOfItems;
        }

        void CmdCloseFormClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// List row that wraps either a report or a standing order. IsSoa says which one; only the
        /// matching member is set, and the other stays null.
        /// </summary>
        class ExtAffidavitSoa
        {
            public bool IsSoa { get; set; }

            public string DisplayName
            {
                get
                {
                    if (IsSoa)
                    {
                        // Example: a standing order titled "Rush" is shown as "Standing Order:
                        // Rush".
                        return "Standing Order: " + Soa.Title;
                    }
                    return Reports.DisplayName;
                }
            }

            public string ReportCode
            {
                get
                {
                    if (IsSoa)
                    {
                        // For a standing order the value is its ClientSOAId as a string, or null
                        // when the id is missing. Null values are skipped when default reports are
                        // matched.
                        return Soa?.ClientSOAId?.ToString();
                    }
                    return Reports.ReportCode;
                }
            }

            public LawFirmSOA Soa { get; set; }

            public ApplicationReportItem Reports { get; set; }
        }
        /// <summary>
        /// A selected standing order goes to PrintStandingOrder. Anything else, including no
        /// selection, goes to PrintAffidavit, where SetParametersForReport decides whether printing
        /// may go ahead. The true argument asks the viewer to print directly.
        /// </summary>
        private void cmdPrintAffidavit_Click(object sender, EventArgs e)
        {
            ExtAffidavitSoa item = null;
            if (lbAffidavits.SelectedIndex >= 0)
            {
                item = lbAffidavits.Items[lbAffidavits.SelectedIndex].DataBoundItem as ExtAffidavitSoa;
            }
            
            if (item != null && item.IsSoa)
            {
                PrintStandingOrder(true);
                
            }
            else
            {
                PrintAffidavit(true);
            }

            // After the print, if the first person in the dropdown is selected, the list selection
            // is cleared.
            if (ddlPTS.SelectedIndex == 0)
                lbAffidavits.SelectedIndex = -1;
        }

        /// <summary>
        /// Expects a selected list item; both callers reach this only when that item is a standing
        /// order. It calls the service with the user's credentials and fetches the standing order
        /// PDF, with a barcode, for the SOA id and work order number. A missing id or empty data
        /// shows nothing, with no message.
        /// </summary>
        private void PrintStandingOrder(bool pPrintDirect)
        {
            ExtAffidavitSoa item = (ExtAffidavitSoa)lbAffidavits.Items[lbAffidavits.SelectedIndex].DataBoundItem;
            var wcfEndPointMbp = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId, PSClasses.MbGlobals.Mbserveruri);

            if (item.Soa.ClientSOAId != null)
            {
                var pt = wcfEndPointMbp.GetLawFirmSoaWithBarcode(item.Soa.ClientSOAId.Value, _mWorkOrderNumber);
                if (pt.Data != null && pt.Data.Length > 0)
                {
                    var f = new FrmPdfOnlyViewer(new MBReportStatus()
                    {
                        Data = pt.Data,
                        FileName = "StandingOrder " + _mWorkOrderNumber.ToString() + ".pdf",
                        FormatType = MBFormatType.CrystalPDF,
                        MimeType = "application/pdf",
                        Success = true
                    }, pPrintDirect);

                    // The viewer is shown modally and disposed when it closes. pPrintDirect is
                    // true from Print and false from Preview.
                    using (f)
                    {
                        f.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Sends the affidavit to the PDF viewer. If SetParametersForReport returns false, it has
        /// already shown the reason, so this method returns quietly.
        /// </summary>
        private void PrintAffidavit(bool pPrintDirect)
        {
            var runConfig = new MBReportRunConfiguration();
            List<MBReportParameter> lstParameters;
            if (!SetParametersForReport(runConfig, out lstParameters))
                return;

            MBReportParameter lparameter = new MBReportParameter();
            lparameter.ParameterName = "dtLocal";
            // dtLocal holds the machine's current short date and short time, in the current
            // culture's format, joined by a space.
            lparameter.ParameterValues = new string[] { System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString() };
            lstParameters.Add(lparameter);
            runConfig.ReportParameters = lstParameters.ToArray();

            try
            {
                using (var frmViewer = new FrmPdfViewer(runConfig, pPrintDirect))
                {
                    frmViewer.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "Unable to print affidavit.  Please try again or contact your administrator.[msg=" + ex.Message +
                    "]",
                    "PRINT AFFIDAVIT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Checks the selections, fills runConfig, and returns the parameter list in this order:
        /// pWorkOrderId, pPersonToServeId, pSecurityClientId, pUseNotary, pUseUpperCase,
        /// pIncludeTotals, user_name. The caller then appends dtLocal.
        /// </summary>
        private bool SetParametersForReport(MBReportRunConfiguration runConfig, out List<MBReportParameter> lstParameters)
        {
            lstParameters = new List<MBReportParameter>();

            // Having no report selected is an error unless the person's PersonToServeId is -1. The
            // handler enables only standing orders for that entry, and the report then runs with
            // ReportId -1.
            if (ddlPTS.SelectedIndex >= 0 && lbAffidavits.SelectedIndex == -1)
            {
                var personDo = ddlPTS.Items[ddlPTS.SelectedIndex].DataBoundItem as MbAffidavitDo;
                if (personDo != null && personDo.PersonToServeId != -1)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please select a report to print.", "AFFIDAVIT NOT SELECTED", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return false;
                }
            }

            if (ddlPTS.SelectedIndex < 0)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a person for the affidavit.", "PERSON NOT SELECTED", MessageBoxButtons.OK, RadMessageIcon.Error);
                return false;
            }

            // ipDo is null if the bound item is not an MbAffidavitDo, in which case
            // pPersonToServeId carries a null value.
            var ipDo = ddlPTS.Items[ddlPTS.SelectedIndex].DataBoundItem as MbAffidavitDo;
            ExtAffidavitSoa item = null;
            if (lbAffidavits.SelectedIndex >= 0)
            {
                item = lbAffidavits.Items[lbAffidavits.SelectedIndex].DataBoundItem as ExtAffidavitSoa;
            }

            runConfig.SpecialProcessing = "AFFIDAVIT";
            runConfig.ReportFormat =  MBFormatType.CrystalPDF;

            // ReportId is -1 when nothing is selected, when the item is a standing order (its
            // Reports is null), or when ReportAppId is null.
            if (item?.Reports?.ReportAppId != null)
            {
                
                runConfig.ReportId = item.Reports.ReportAppId.Value;
            }
            else
            {
                runConfig.ReportId = -1;
            }
             
            MBReportParameter parameter = new MBReportParameter();
            parameter.ParameterName = "pWorkOrderId";
            parameter.ParameterValues = new string[] { _mWorkOrderId.ToString() };
            lstParameters.Add(parameter);

            parameter = new MBReportParameter();
            parameter.ParameterName = "pPersonToServeId";
            parameter.ParameterValues = new string[] { ipDo?.PersonToServeId.ToString() };
            lstParameters.Add(parameter);

            parameter = new MBReportParameter();
            parameter.ParameterName = "pSecurityClientId";
            parameter.ParameterValues = new string[] { MbApplication.MSecurityClient.SecurityClientId.ToString() };
            lstParameters.Add(parameter);

            // Certification ("C") is the value when neither of the other radio buttons is on.
            // Example: with Notary on the value is "N", and with Certification and Notary on it is
            // "B".
            var notaryValue = "C";
            if (rbCertificationAndNotary.ToggleState == ToggleState.On)
                notaryValue = "B";
            if (rbNotary.ToggleState == ToggleState.On)
                notaryValue = "N";

            parameter = new MBReportParameter();
            parameter.ParameterName = "pUseNotary";
            parameter.ParameterValues = new string[] { notaryValue };
            lstParameters.Add(parameter);

            parameter = new MBReportParameter();
            parameter.ParameterName = "pUseUpperCase";
            // bool.ToString sends "True" or "False".
            parameter.ParameterValues = new string[] { (chkUseUC.ToggleState == ToggleState.On).ToString() };
            lstParameters.Add(parameter);

            parameter = new MBReportParameter();
            parameter.ParameterName = "pIncludeTotals";
            parameter.ParameterValues = new string[] { (chkIncludeTotals.ToggleState == ToggleState.On).ToString() };
            lstParameters.Add(parameter);

            parameter = new MBReportParameter();
            parameter.ParameterName = "user_name";
            parameter.ParameterValues = new string[] { MbApplication.MUser.UserName };
            lstParameters.Add(parameter);

            return true;
        }

        /// <summary>
        /// PrintDocument starts with the system default printer's settings, so a non-empty
        /// PrinterName means a default printer exists. Any exception, such as when no printers are
        /// installed, returns false.
        /// </summary>
        private bool HasDefaultPrinter()
        {
            bool retVal = false;

            try
            {
                var s = new System.Drawing.Printing.PrintDocument();
                if ( s.PrinterSettings?.PrinterName != null && !string.IsNullOrEmpty(s.PrinterSettings.PrinterName))
                {
                    retVal = true;
                }
            }
            catch { }

            return retVal;
        }

        /// <summary>
        /// Same routing as Print, but with false so the viewer previews instead of printing
        /// directly.
        /// </summary>
        private void cmdPreview_Click(object sender, EventArgs e)
        {
            ExtAffidavitSoa item = null;
            if (lbAffidavits.SelectedIndex >= 0)
            {
                item = lbAffidavits.Items[lbAffidavits.SelectedIndex].DataBoundItem as ExtAffidavitSoa;
            }

            if (item != null && item.IsSoa)
            {
                PrintStandingOrder(false);
            }
            else
            {
                PrintAffidavit(false);
            }
            if (ddlPTS.SelectedIndex == 0)
                lbAffidavits.SelectedIndex = -1;
        }

        /// <summary>
        /// Enables the list items that fit the chosen person and preselects that person's default
        /// report. Selecting PersonToServeId -1 enables only standing orders and clears the
        /// selection. With a single person every item is enabled; otherwise standing orders are
        /// disabled.
        /// </summary>
        private void ddlPTS_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (ddlPTS.SelectedIndex >= 0)
            {
                var iPerson = (MbAffidavitDo)ddlPTS.Items[ddlPTS.SelectedIndex].DataBoundItem;
                if (iPerson.PersonToServeId == -1)
                {
                    foreach (var v in lbAffidavits.Items)
                    {
                        var p = v.DataBoundItem as ExtAffidavitSoa;
                        if (p != null)
                        {
                            v.Enabled = p.IsSoa;
                        }

                    }
                    lbAffidavits.SelectedIndex = -1;
                    return;
                }

                if (ddlPTS.Items.Count == 1)
                {
                    foreach (var v in lbAffidavits.Items)
                    {
                        v.Enabled = true;
                    }
                }
                else
                {
                    foreach (var v in lbAffidavits.Items)
                    {
                        var p = v.DataBoundItem as ExtAffidavitSoa;
                        if (p != null)
                        {
                            v.Enabled = !p.IsSoa;
                        }
                    }
                }

                // The current selection is cleared first so that the previous person's report does
                // not stay selected.
                var comboListItem = lbAffidavits.SelectedItem;
                if (comboListItem != null)
                    comboListItem.Selected = false;

                // Items whose ReportCode value equals the person's DefaultReportCode are selected
                // in list order. The loop stops at the first state-specific match, so matches
                // after it are not selected. Example: a generic report and an Illinois report
                // share the code; the generic one is selected, then the Illinois one, and the loop
                // ends.
                var updateObjects = lbAffidavits.Items.Where(s => s.Value != null && s.Value.Equals(iPerson.DefaultReportCode));
                foreach (var u in updateObjects)
                {
                    var p = u.DataBoundItem as ExtAffidavitSoa;
                    if (p != null)
                    {
                        if (p.Reports?.IsStateSpecific == true)
                        {
                            u.Selected = true;
                            return;
                        }
                        u.Selected = true;
                    }
                }

            }
            else
            {
                // With no person selected, the whole list is disabled.
                lbAffidavits.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the state picker with the current state marked. On OK, it stores the chosen state,
        /// rebuilds the report list for it and updates the label.
        /// </summary>
        private void lblOperatingStates_Click(object sender, EventArgs e)
        {
            using (var f = new WorkOrder.FrmFilterOperatingStates(_mOperatingStates.ToArray(), _mCurrentState.StateId))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    _mCurrentState = f.SelectedStateItem;
                    PopulateReports(_mCurrentState);
                    lblOperatingStates.Text = "Operating State: " + _mCurrentState.StateName;
                }
            }
        }
    }
}
