/*
 * Lets a signed-in user build a work order query from up to four field/operator/value rows plus an
 * optional date range, page through the matches in a grid, and save a CSV export produced by the
 * server. Load fetches the searchable fields and operators through MbSearch and binds them to the
 * dropdowns. Choosing a field then reshapes its row through a name-keyed chain of controls.
 * GetSearchCriteriaFromForm is where the inputs become a WorkOrderSearchCriteria for both search
 * and export. The latest criteria are kept so page buttons can re-run the same query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Enumerations = Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace MelviDex.MainMenu
{
    public partial class FrmExportWorkOrderData : QuataVo
    {
        /// <summary>
        /// Chains each row's controls by Name: a field dropdown's name maps to that row's operator
        /// dropdown, and an operator dropdown's name maps to that row's value text box, so two
        /// lookups walk from a field to its text box. Filled in Load; Dictionary.Add throws on a
        /// repeated key, so the entries are added once per form instance.
        /// </summary>
        private readonly Dictionary<string, Control> _htSearchObjects = new Dictionary<string, Control>();

        public FrmExportWorkOrderData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static per-class logger, written to by the export error path below.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Operator list fetched once in Load; UpdateDropDowns rebinds operator dropdowns from it,
        /// so it has to be loaded before any field selection changes.
        /// </summary>
        private List<MbSearchOperators> _mLstOps;
        /// <summary>
        /// Criteria of the most recent search or export; BtnPageClick reads it, so every page
        /// request repeats that query even if the form's inputs were edited since.
        /// </summary>
        private WorkOrderSearchCriteria _mWosc;
        public int WorkOrderIdSelected { get; }

        /// <summary>
        /// Form Load handler: loads search metadata from the server and binds every dropdown before
        /// the user can act.
        /// </summary>
        private void FrmExportWorkOrderDataLoad(object sender, EventArgs e)
        {
            // Without a signed-in user there are no credentials for the server calls below, so the
            // form closes at once.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            // Replaces the Telerik message-box localization provider with the application's own;
            // this is a static setting, so it applies to every RadMessageBox shown afterwards, not
            // only this form's.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider =
                new PSClasses.MbCustomProvider();

            MbSearch wsSearch = new MbSearch(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            List<WOSearchField> lstFields =
                wsSearch.GetSearchFields();
            // When the server returns null nothing below runs: every dropdown stays empty,
            // _mLstOps stays null, and both Search and Export report that criteria are missing.
            if (lstFields != null)
            {
                // Blank entry with FieldId -1 and SortOrder -1, so it sorts ahead of any field
                // whose SortOrder is zero or more and stands for "no field".
                // GetSearchCriteriaFromForm ignores rows whose FieldId is -1, and its "txt" type
                // makes UpdateDropDowns reset the row to the full operator list when it is picked.
                WOSearchField dummy = new WOSearchField()
                    {SortOrder = -1, DisplayName = "", FieldId = -1, FieldType = "txt"};
                lstFields.Add(dummy);
                // Null is assigned before the new source so the control lets go of any earlier
                // binding first; the same pattern repeats for every dropdown below.
                ddlFieldToSearch1.DataSource = null;
                // Date fields are left out here because they are searched only through the
                // date-range row.
                ddlFieldToSearch1.DataSource = lstFields.Where(s => s.FieldType != "date").OrderBy(s => s.SortOrder);
                ddlFieldToSearch1.DisplayMember = "DisplayName";
                ddlFieldToSearch1.ValueMember = "FieldId";
                // Subscribed after the data source is attached, so selection changes raised while
                // the initial binding is made are not routed to the handler.
                ddlFieldToSearch1.SelectedIndexChanged +=
                    DdlFieldToSearchSelectedIndexChanged;
                // Keyed by the field dropdown's Name as set in the designer;
                // DdlFieldToSearchSelectedIndexChanged passes sender.Name to UpdateDropDowns, so
                // renaming a control without updating this key breaks the lookup.
                _htSearchObjects.Add(ddlFieldToSearch1.Name, ddlOperator1);
                ddlFieldToSearch1.DropDownListElement.Name = "ddlFieldToSearch1";

                ddlFieldToSearch2.DataSource = null;
                ddlFieldToSearch2.DataSource = lstFields.Where(s => s.FieldType != "date").OrderBy(s => s.SortOrder);
                ddlFieldToSearch2.DisplayMember = "DisplayName";
                ddlFieldToSearch2.ValueMember = "FieldId";
                ddlFieldToSearch2.SelectedIndexChanged +=
                    DdlFieldToSearchSelectedIndexChanged;
                _htSearchObjects.Add(ddlFieldToSearch2.Name, ddlOperator2);
                ddlFieldToSearch2.DropDownListElement.Name = "ddlFieldToSearch2";

                ddlFieldToSearch3.DataSource = null;
                ddlFieldToSearch3.DataSource = lstFields.Where(s => s.FieldType != "date").OrderBy(s => s.SortOrder);
                ddlFieldToSearch3.DisplayMember = "DisplayName";
                ddlFieldToSearch3.ValueMember = "FieldId";
                ddlFieldToSearch3.SelectedIndexChanged +=
                    DdlFieldToSearchSelectedIndexChanged;
                _htSearchObjects.Add(ddlFieldToSearch3.Name, ddlOperator3);
                ddlFieldToSearch3.DropDownListElement.Name = "ddlFieldToSearch3";

                ddlFieldToSearch4.DataSource = null;
                ddlFieldToSearch4.DataSource = lstFields.Where(s => s.FieldType != "date").OrderBy(s => s.SortOrder);
                ddlFieldToSearch4.DisplayMember = "DisplayName";
                ddlFieldToSearch4.ValueMember = "FieldId";
                ddlFieldToSearch4.SelectedIndexChanged +=
                    DdlFieldToSearchSelectedIndexChanged;
                _htSearchObjects.Add(ddlFieldToSearch4.Name, ddlOperator4);
                ddlFieldToSearch4.DropDownListElement.Name = "ddlFieldToSearch4";

                // Holds only "date" fields plus the blank entry (FieldId -1), which lets the user
                // leave the date range unused.
                ddlDateRange.DataSource = null;
                ddlDateRange.DataSource = lstFields.Where(s => s.FieldType == "date" || s.FieldId == -1)
                    .OrderBy(s => s.SortOrder);
                ddlDateRange.DisplayMember = "DisplayName";
                ddlDateRange.ValueMember = "FieldId";

                // Kept in a field because UpdateDropDowns rebinds operator lists from it later; a
                // null result here would make the OrderBy calls below throw.
                _mLstOps = wsSearch.GetOperators();

                ddlOperator1.DataSource = null;
                // Ordered by OperatorValue, the same ordering UpdateDropDowns uses, so the list
                // looks the same before and after a field change.
                ddlOperator1.DataSource = _mLstOps.OrderBy(s => s.OperatorValue);
                ddlOperator1.DisplayMember = "DisplayOperator";
                ddlOperator1.ValueMember = "OperatorValue";
                // Second link of the chain: operator dropdown name to the value text box on the
                // same row.
                _htSearchObjects.Add(ddlOperator1.Name, txtValueToFind1);

                ddlOperator2.DataSource = null;
                ddlOperator2.DataSource = _mLstOps.OrderBy(s => s.OperatorValue);
                ddlOperator2.DisplayMember = "DisplayOperator";
                ddlOperator2.ValueMember = "OperatorValue";
                _htSearchObjects.Add(ddlOperator2.Name, txtValueToFind2);

                ddlOperator3.DataSource = null;
                ddlOperator3.DataSource = _mLstOps.OrderBy(s => s.OperatorValue);
                ddlOperator3.DisplayMember = "DisplayOperator";
                ddlOperator3.ValueMember = "OperatorValue";
                _htSearchObjects.Add(ddlOperator3.Name, txtValueToFind3);

                ddlOperator4.DataSource = null;
                ddlOperator4.DataSource = _mLstOps.OrderBy(s => s.OperatorValue);
                ddlOperator4.DisplayMember = "DisplayOperator";
                ddlOperator4.ValueMember = "OperatorValue";
                _htSearchObjects.Add(ddlOperator4.Name, txtValueToFind4);

                // Preselects "Work Order #" in the first row and, only if that field was found,
                // "Equals" as its operator, matching display text exactly and case-sensitively.
                // The field is chosen first because selecting a field can run UpdateDropDowns,
                // which rebinds the operator list and would discard an operator chosen earlier.
                bool bCaseNumber = false;
                foreach (RadListDataItem item in ddlFieldToSearch1.Items)
                {
                    if (item.Text.Equals("Work Order #"))
                    {
                        item.Selected = true;
                        bCaseNumber = true;
                        break;
                    }
                }

                if (bCaseNumber)
                {
                    foreach (RadListDataItem item in ddlOperator1.Items)
                    {
                        if (item.Text.Equals("Equals"))
                        {
                            item.Selected = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared handler for all four field dropdowns; finds the chosen WOSearchField and hands
        /// it, with the sender's Name, to UpdateDropDowns.
        /// </summary>
        private void DdlFieldToSearchSelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            MbguiDropDownList ddlSelected = sender as MbguiDropDownList;
            if (ddlSelected != null)
            {
                if (e.Position >= 0)
                {
                    WOSearchField dataselected =
                        ddlSelected.Items[e.Position].DataBoundItem as WOSearchField;
                    UpdateDropDowns(ddlSelected.Name, dataselected);
                }
                else
                {
                    // A negative position means nothing is selected, so the row is reshaped for
                    // the first item, which is the blank "txt" entry when it sorts first,
                    // returning the row to its default state.
                    WOSearchField dataselected =
                        ddlSelected.Items[0].DataBoundItem as WOSearchField;
                    UpdateDropDowns(ddlSelected.Name, dataselected);
                }
            }
        }

        /// <summary>
        /// Reshapes the operator dropdown and value box of the row whose field dropdown is named
        /// lDdlName, by the chosen field's FieldType. "txt" restores the full operator list,
        /// enables the value box and clears it; "bool" offers only equal and not equal, selects the
        /// first, and locks the value box to "True". Any other type, or a null field, leaves the
        /// row unchanged. The comparisons ignore case, so "TXT" acts like "txt".
        /// </summary>
        private void UpdateDropDowns(string lDdlName, WOSearchField iDataselected)
        {
            if (iDataselected != null)
            {
                if (iDataselected.FieldType.Equals("txt", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (_htSearchObjects[lDdlName] is MbguiDropDownList lDdl)
                    {
                        lDdl.Enabled = true;
                        lDdl.DataSource = null;
                        lDdl.DataSource = _mLstOps.OrderBy(s => s.OperatorValue);
                        lDdl.DisplayMember = "DisplayOperator";
                        lDdl.ValueMember = "OperatorValue";
                        // Second hop of the chain: the operator dropdown's own Name finds the
                        // value text box of the same row.
                        if (_htSearchObjects[lDdl.Name] is MbguiTextBox lTxtSelected)
                        {
                            lTxtSelected.Enabled = true;
                            lTxtSelected.Text = "";
                        }
                    }
                }

                if (iDataselected.FieldType.Equals("bool", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (_htSearchObjects[lDdlName] is MbguiDropDownList lDdl)
                    {
                        lDdl.Enabled = true;
                        lDdl.DataSource = null;
                        // Booleans are searched as equal or not equal to the fixed text "True", so
                        // only those two operators are offered, and the first of them in
                        // OperatorValue order is selected.
                        lDdl.DataSource = _mLstOps
                            .Where(s => s.OperatorValue == SearchOperator.SqlEqual ||
                                        s.OperatorValue == SearchOperator.SqlNotEqual).OrderBy(s => s.OperatorValue);
                        lDdl.DisplayMember = "DisplayOperator";
                        lDdl.ValueMember = "OperatorValue";
                        lDdl.SelectedIndex = 0;
                        if (_htSearchObjects[lDdl.Name] is MbguiTextBox lTxtSelected)
                        {
                            // Disabled so no other value can be typed; GetSearchCriteriaFromForm
                            // reads this "True" text and sends it as the row's value.
                            lTxtSelected.Enabled = false;
                            lTxtSelected.Text = "True";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs a search for page index 0 and fills the grid. Page buttons from an earlier search
        /// are removed first; new ones, one toggle button per page, are added to the status strip
        /// only when the results span more than one page.
        /// </summary>
        private void BtnSearchClick(object sender, EventArgs e)
        {
            radStatusStrip.Items.Clear();
            // Kept in _mWosc so BtnPageClick can re-run this exact query for later pages; null
            // means no row or date range was complete.
            _mWosc = GetSearchCriteriaFromForm();
            if (_mWosc != null)
            {
                MbSearch wsSearch = new MbSearch(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                WorkOrderSearchList wols = wsSearch.SearchWorkOrder(_mWosc, 0);
                // A null list or null item array shows no message and leaves the previous results
                // in the grid while the status strip stays empty.
                if (wols?.WorkOrderSearchItems != null)
                {
                    // Page count is TotalRecords / MaxRecords rounded up in floating point: 250
                    // records at 100 per page gives ceil(2.5) = 3, while exactly 200 gives 2.
                    int iPages = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(wols.TotalRecords) /
                                                              Convert.ToDouble(wols.MaxRecords)));
                    if (iPages > 1)
                    {
                        for (int i = 1; i <= iPages; i++)
                        {
                            // Text is the 1-based page label and Tag the 0-based page index passed
                            // to SearchWorkOrder, so button "3" carries Tag 2. BtnPageClick
                            // unboxes Tag as int, so it has to stay an int.
                            RadToggleButtonElement btn = new RadToggleButtonElement {Text = i.ToString(), Tag = i - 1};
                            btn.Click += BtnPageClick;
                            radStatusStrip.Items.Add(btn);
                            if (i == 1)
                            {
                                // Page 1 starts highlighted because the results just loaded are
                                // page index 0.
                                btn.ToggleState = Enumerations.ToggleState.On;
                            }
                        }
                    }
                    
                    PopulateGrid(wols);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please provide search criteria before pressing Search",
                    "Search Information",
                    MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Toolbar "Export Data": calls ExportData with false, as opposed to the primary-only
        /// export, holding a wait cursor during the call; finally restores the cursor even if
        /// ExportData throws.
        /// </summary>
        private void BtnExportClick(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ExportData(false);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds criteria from the current form inputs rather than the last search, asks the
        /// server for the export file and, if it has content, lets the user save it as CSV.
        /// pOnlyDefaultPersonToServe goes straight to the server call and also picks the suggested
        /// file name. Exceptions during the server call or file write are logged and reported as a
        /// server communication error; missing criteria and empty results each get their own
        /// message.
        /// </summary>
        private void ExportData(bool pOnlyDefaultPersonToServe)
        {
            // Overwrites _mWosc, so page buttons left from an earlier search page through these
            // criteria from now on.
            _mWosc = GetSearchCriteriaFromForm();
            if (_mWosc != null)
            {
                try
                {
                    MbSearch wsSearch = new MbSearch(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                        MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                    ExportFile lefFile = wsSearch.ExportData(pOnlyDefaultPersonToServe, _mWosc);
                    // A null file, null bytes and a zero-length array are all handled as "no
                    // data".
                    if (lefFile?.FileData != null && lefFile.FileData.Length > 0)
                    {
                        // Suggested name built from the local short date and time; slashes become
                        // dashes and colons are dropped because Windows file names cannot contain
                        // either, while other culture separators pass through unchanged.
                        string sFileName = "Export " + DateTime.Now.ToShortDateString().Replace("/", "-") + " " +
                                           DateTime.Now.ToShortTimeString().Replace(":", "") + ".csv";
                        if (pOnlyDefaultPersonToServe)
                        {
                            sFileName = "Export Primary" + DateTime.Now.ToShortDateString().Replace("/", "-") + " " +
                                        DateTime.Now.ToShortTimeString().Replace(":", "") + ".csv";
                        }

                        // The default cursor is restored before the modal dialog so no wait cursor
                        // shows while the user picks a file.
                        Cursor.Current = Cursors.Default;
                        using (SaveFileDialog dlg = new SaveFileDialog())
                        {
                            dlg.Filter = "CSV File|*.csv";
                            dlg.Title = "Save export to CSV File";
                            dlg.FileName = sFileName;
                            DialogResult dlgResult = dlg.ShowDialog();
                            // Cancelling the dialog or leaving the name empty writes nothing.
                            if (dlgResult == DialogResult.OK && dlg.FileName != "")
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                // FileMode.Create replaces any existing file of that name, and the
                                // bytes are written exactly as received, with no re-encoding.
                                using (FileStream stream = new FileStream(dlg.FileName, FileMode.Create))
                                {
                                    using (BinaryWriter writer = new BinaryWriter(stream))
                                    {
                                        writer.Write(lefFile.FileData, 0, lefFile.FileData.Length);
                                    }
                                }

                                Cursor.Current = Cursors.Default;
                            }
                        }
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            "No data was returned for the search criteria above.  Please change your criteria and try again.",
                            "No Data Avaialble",
                            MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, with the user name and security client
                    // id for context; the stack trace is not included.
                    Logger.Error(MbUtility.Logit("ExportData", "Error: " + ex.Message,
                        MbApplication.MUser.UserName, MbApplication.MSecurityClient.SecurityClientId));
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("There was an error communicating with the server.  Please try again.",
                        "SERVER CONNECTION",
                        MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            else
            {
                Cursor.Current = Cursors.Default;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please provide search criteria before pressing Export",
                    "Criteria Required",
                    MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Each FormatField overload turns one value into one CSV cell: null, or for strings null
        /// or whitespace-only, becomes an empty cell, and anything else is wrapped in double
        /// quotes.
        /// </summary>
        private string FormatField(char? cValue)
        {
            return cValue == null ? string.Empty : "\"" + cValue.Value + "\"";
        }

        private string FormatField(string sValue)
        {
            // Embedded quotes are doubled as CSV requires: He said "hi" becomes "He said ""hi""".
            return string.IsNullOrWhiteSpace(sValue) ? string.Empty : "\"" + sValue.Replace("\"", "\"\"") + "\"";
        }

        private string FormatField(int? dValue)
        {
            // The int is formatted by string concatenation, which uses the current culture's
            // default format.
            return dValue == null ? string.Empty : "\"" + dValue.Value + "\"";
        }

        private string FormatField(double? dValue)
        {
            // Invariant culture keeps the output independent of regional settings: 1234.5 stays
            // "1234.5" on a machine whose culture would write "1234,5".
            return dValue == null ? string.Empty : "\"" + dValue.Value.ToString(CultureInfo.InvariantCulture) + "\"";
        }

        private string FormatField(decimal? dValue)
        {
            return dValue == null ? string.Empty : "\"" + dValue.Value.ToString(CultureInfo.InvariantCulture) + "\"";
        }

        /// <summary>
        /// Uses the current culture's short date and time formats, so the cell text follows the
        /// machine's regional settings; includeTime adds the short time after a space.
        /// </summary>
        private string FormatField(DateTime? dtValue, bool includeTime = false)
        {
            if (dtValue == null)
                return string.Empty;
            return includeTime
                ? "\"" + dtValue.Value.ToShortDateString() + " " + dtValue.Value.ToShortTimeString() + "\""
                : "\"" + dtValue.Value.ToShortDateString() + "\"";
        }

        /// <summary>
        /// Rebinds the grid to one page of results with explicit columns: seven fixed work order
        /// columns, then up to four criteria columns and a date-range column whose headers come
        /// from the first result item. Columns are cleared and auto-generation is off so each call
        /// starts from the same layout instead of piling columns onto the previous page's.
        /// </summary>
        private void PopulateGrid(WorkOrderSearchList lstWosi)
        {
            gvWorkOrders.AutoGenerateColumns = false;
            gvWorkOrders.Columns.Clear();
            gvWorkOrders.DataSource = null;
            gvWorkOrders.DataSource = lstWosi.WorkOrderSearchItems;
            GridViewTextBoxColumn tb = new GridViewTextBoxColumn()
            {
                Name = "WorkOrderNum",
                HeaderText = "Work Order #",
                FieldName = "WorkOrderNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 80
            };
            gvWorkOrders.MasterTemplate.Columns.Add(tb);

            tb = new GridViewTextBoxColumn()
            {
                Name = "ClientFirm",
                HeaderText = "Client / Firm",
                FieldName = "ClientFirm",
                MaxLength = 50,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 220
            };
            gvWorkOrders.MasterTemplate.Columns.Add(tb);

            tb = new GridViewTextBoxColumn()
            {
                Name = "Contact",
                HeaderText = "Contact",
                FieldName = "ContactName",
                MaxLength = 50,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 180
            };
            gvWorkOrders.MasterTemplate.Columns.Add(tb);

            tb = new GridViewTextBoxColumn()
            {
                Name = "CaseNumber",
                HeaderText = "Case Number",
                FieldName = "CaseNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 100
            };
            gvWorkOrders.MasterTemplate.Columns.Add(tb);

            tb = new GridViewTextBoxColumn()
            {
                Name = "FirmNumber",
                HeaderText = "Firm Number",
                FieldName = "FirmNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 100
            };
            gvWorkOrders.MasterTemplate.Columns.Add(tb);

            tb = new GridViewTextBoxColumn()
            {
                Name = "Defendant",
                HeaderText = "Defendant",
                FieldName = "Defendant",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 200
            };
            gvWorkOrders.MasterTemplate.Columns.Add(tb);

            tb = new GridViewTextBoxColumn()
            {
                Name = "CityState",
                HeaderText = "City / State",
                FieldName = "CityState",
                MaxLength = 50,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 95
            };
            gvWorkOrders.MasterTemplate.Columns.Add(tb);
            // With no rows there is no item to read headers from, so only the fixed columns
            // appear; headers for every row come from item 0, so all items are expected to carry
            // the same FieldName values.
            if (lstWosi.WorkOrderSearchItems.Length > 0)
            {
                // At most one ATTRIBUTES column is added across the four criteria slots. Example:
                // FieldName1 "Status", FieldName2 "ATTRIBUTES" and FieldName3 "ATTRIBUTES" give
                // Criteria1 and Criteria2 while Criteria3 is skipped; a FieldName1 of "ATTRIBUTES"
                // is shown and blocks any later one.
                bool bAttributesExist = false;
                WorkOrderSearchItem item = lstWosi.WorkOrderSearchItems[0];
                // Null or "NONE" in any case means the slot was not part of the search and gets no
                // column.
                if (item.FieldName1 != null && !item.FieldName1.Equals("NONE", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (item.FieldName1.Equals("ATTRIBUTES", StringComparison.CurrentCultureIgnoreCase))
                        bAttributesExist = true;
                    tb = new GridViewTextBoxColumn()
                    {
                        Name = "Criteria1",
                        HeaderText = item.FieldName1,
                        FieldName = "FieldValue1",
                        MaxLength = 4000,
                        TextAlignment = ContentAlignment.BottomRight,
                        Width = 100
                    };
                    gvWorkOrders.MasterTemplate.Columns.Add(tb);
                }

                if (item.FieldName2 != null && !item.FieldName2.Equals("NONE", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (item.FieldName2.Equals("ATTRIBUTES", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!bAttributesExist)
                        {
                            bAttributesExist = true;
                            tb = new GridViewTextBoxColumn()
                            {
                                Name = "Criteria2",
                                HeaderText = item.FieldName2,
                                FieldName = "FieldValue2",
                                MaxLength = 4000,
                                TextAlignment = ContentAlignment.BottomRight,
                                Width = 100
                            };
                            gvWorkOrders.MasterTemplate.Columns.Add(tb);
                        }
                    }
                    else
                    {
                        tb = new GridViewTextBoxColumn()
                        {
                            Name = "Criteria2",
                            HeaderText = item.FieldName2,
                            FieldName = "FieldValue2",
                            MaxLength = 4000,
                            TextAlignment = ContentAlignment.BottomRight,
                            Width = 100
                        };
                        gvWorkOrders.MasterTemplate.Columns.Add(tb);
                    }
                }

                if (item.FieldName3 != null && !item.FieldName3.Equals("NONE", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (item.FieldName3.Equals("ATTRIBUTES", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!bAttributesExist)
                        {
                            bAttributesExist = true;
                            tb = new GridViewTextBoxColumn()
                            {
                                Name = "Criteria3",
                                HeaderText = item.FieldName3,
                                FieldName = "FieldValue3",
                                MaxLength = 4000,
                                TextAlignment = ContentAlignment.BottomRight,
                                Width = 100
                            };
                            gvWorkOrders.MasterTemplate.Columns.Add(tb);
                        }
                    }
                    else
                    {
                        tb = new GridViewTextBoxColumn()
                        {
                            Name = "Criteria3",
                            HeaderText = item.FieldName3,
                            FieldName = "FieldValue3",
                            MaxLength = 4000,
                            TextAlignment = ContentAlignment.BottomRight,
                            Width = 100
                        };
                        gvWorkOrders.MasterTemplate.Columns.Add(tb);
                    }
                }

                if (item.FieldName4 != null && !item.FieldName4.Equals("NONE", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (item.FieldName4.Equals("ATTRIBUTES", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!bAttributesExist)
                        {
                            tb = new GridViewTextBoxColumn()
                            {
                                Name = "Criteria4",
                                HeaderText = item.FieldName4,
                                FieldName = "FieldValue4",
                                MaxLength = 4000,
                                TextAlignment = ContentAlignment.BottomRight,
                                Width = 100
                            };
                            gvWorkOrders.MasterTemplate.Columns.Add(tb);
                        }
                    }
                    else
                    {
                        tb = new GridViewTextBoxColumn()
                        {
                            Name = "Criteria4",
                            HeaderText = item.FieldName4,
                            FieldName = "FieldValue4",
                            MaxLength = 4000,
                            TextAlignment = ContentAlignment.BottomRight,
                            Width = 100
                        };
                        gvWorkOrders.MasterTemplate.Columns.Add(tb);
                    }
                }

                // The date-range column appears whenever the first item names a date-range field
                // other than "NONE".
                if (item.FieldDateRange != null && !item.FieldDateRange.Equals("NONE", StringComparison.CurrentCultureIgnoreCase))
                {
                    tb = new GridViewTextBoxColumn()
                    {
                        Name = "CriteriaDateRange",
                        HeaderText = item.FieldDateRange,
                        FieldName = "FieldDateRangeValue",
                        MaxLength = 255,
                        TextAlignment = ContentAlignment.BottomRight,
                        Width = 70
                    };
                    gvWorkOrders.MasterTemplate.Columns.Add(tb);
                }
            }

        }

        /// <summary>
        /// Handler for page buttons made by BtnSearchClick: switches off every other page button
        /// and loads the page whose 0-based index is in the clicked button's Tag, using the
        /// criteria held in _mWosc.
        /// </summary>
        private void BtnPageClick(object sender, EventArgs e)
        {
            RadToggleButtonElement btn = sender as RadToggleButtonElement;
            if (_mWosc != null && btn != null)
            {
                int iPage = (int)btn.Tag;
                // Every status strip item is cast to RadToggleButtonElement and its Tag unboxed to
                // int, so the strip must hold only the page buttons added by BtnSearchClick.
                foreach (RadToggleButtonElement item in radStatusStrip.Items)
                {
                    int i = (int)item.Tag;
                    if (iPage != i)
                    {
                        item.ToggleState = Enumerations.ToggleState.Off;
                    }
                }

                MbSearch wsSearch = new MbSearch(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                // A null result leaves the grid showing the previous page while the clicked button
                // stays highlighted.
                WorkOrderSearchList wols = wsSearch.SearchWorkOrder(_mWosc, iPage);
                if (wols?.WorkOrderSearchItems != null)
                {
                    PopulateGrid(wols);
                }
            }
        }

        /// <summary>
        /// Reads the four rows and the date range into one WorkOrderSearchCriteria. A row counts
        /// only when its field is real (FieldId not -1), its operator is not SqlEmpty and its
        /// trimmed value is not empty. Rows are independent, so row 3 can be used while rows 1 and
        /// 2 are blank. Returns null when no row and no date range qualified.
        /// </summary>
        private WorkOrderSearchCriteria GetSearchCriteriaFromForm()
        {
            WorkOrderSearchCriteria woscRet = new WorkOrderSearchCriteria();
            bool bCriteriaObtained = false;
            if (ddlFieldToSearch1.SelectedItem != null && ddlOperator1.SelectedItem != null)
            {
                WOSearchField wof = ddlFieldToSearch1.SelectedItem.DataBoundItem as WOSearchField;
                MbSearchOperators opFound = ddlOperator1.SelectedItem.DataBoundItem as MbSearchOperators;
                if (wof != null && opFound != null && wof.FieldId != -1 &&
                    opFound.OperatorValue != SearchOperator.SqlEmpty &&
                    txtValueToFind1.Text.Trim().Length > 0)
                {
                    bCriteriaObtained = true;
                    woscRet.FieldId1 = wof.FieldId;
                    woscRet.FieldOperator1 = opFound.OperatorValue;
                    // Trimmed so spaces typed before or after the value are not sent.
                    woscRet.FieldValue1 = txtValueToFind1.Text.Trim();
                }
            }

            if (ddlFieldToSearch2.SelectedItem != null && ddlOperator2.SelectedItem != null)
            {
                WOSearchField wof = ddlFieldToSearch2.SelectedItem.DataBoundItem as WOSearchField;
                MbSearchOperators opFound = ddlOperator2.SelectedItem.DataBoundItem as MbSearchOperators;
                if (wof != null && opFound != null && wof.FieldId != -1 &&
                    opFound.OperatorValue != SearchOperator.SqlEmpty &&
                    txtValueToFind2.Text.Trim().Length > 0)
                {
                    bCriteriaObtained = true;
                    woscRet.FieldId2 = wof.FieldId;
                    woscRet.FieldOperator2 = opFound.OperatorValue;
                    woscRet.FieldValue2 = txtValueToFind2.Text.Trim();
                }
            }

            if (ddlFieldToSearch3.SelectedItem != null && ddlOperator3.SelectedItem != null)
            {
                WOSearchField wof = ddlFieldToSearch3.SelectedItem.DataBoundItem as WOSearchField;
                MbSearchOperators opFound = ddlOperator3.SelectedItem.DataBoundItem as MbSearchOperators;
                if (wof != null && opFound != null && wof.FieldId != -1 &&
                    opFound.OperatorValue != SearchOperator.SqlEmpty &&
                    txtValueToFind3.Text.Trim().Length > 0)
                {
                    bCriteriaObtained = true;
                    woscRet.FieldId3 = wof.FieldId;
                    woscRet.FieldOperator3 = opFound.OperatorValue;
                    woscRet.FieldValue3 = txtValueToFind3.Text.Trim();
                }
            }

            if (ddlFieldToSearch4.SelectedItem != null && ddlOperator4.SelectedItem != null)
            {
                WOSearchField wof = ddlFieldToSearch4.SelectedItem.DataBoundItem as WOSearchField;
                MbSearchOperators opFound = ddlOperator4.SelectedItem.DataBoundItem as MbSearchOperators;
                if (wof != null && opFound != null && wof.FieldId != -1 &&
                    opFound.OperatorValue != SearchOperator.SqlEmpty &&
                    txtValueToFind4.Text.Trim().Length > 0)
                {
                    bCriteriaObtained = true;
                    woscRet.FieldId4 =wof.FieldId;
                    woscRet.FieldOperator4 = opFound.OperatorValue;
                    woscRet.FieldValue4 = txtValueToFind4.Text.Trim();
                }
            }

            // The date range counts only when a real date field is chosen and a start date is set;
            // a missing end date is copied from the start, so a start date alone gives a range of
            // that single date.
            if (ddlDateRange.SelectedItem != null)
            {
                    if (dateStartRange.CalendarDate != null)
                    {
                        if (dateEndRange.CalendarDate == null)
                        {
                            // Written back into the visible end-date control, and done before the
                            // field check, so it happens even when the blank date field is
                            // selected.
                            dateEndRange.CalendarDate = dateStartRange.CalendarDate;
                        }

                        WOSearchField wof = ddlDateRange.SelectedItem.DataBoundItem as WOSearchField;
                        if (wof != null && wof.FieldId != -1)
                        {
                            bCriteriaObtained = true;
                            woscRet.FieldDateRange = wof.FieldId;
                            woscRet.DateRangeStart = MbUtility.Nvls(dateStartRange.CalendarDate.Value);
                            woscRet.DateRangeEnd = MbUtility.Nvls(dateEndRange.CalendarDate.Value);
                        }
                    }
            }

            // Null rather than an empty object, so BtnSearchClick and ExportData can tell the user
            // that criteria are needed.
            return bCriteriaObtained == true ? woscRet : null;
        }

        /// <summary>
        /// When a picker opens with no real value (its NullDate or MinDate), it is set to the
        /// current time so the calendar opens near today instead of at the minimum date.
        /// </summary>
        private void DateRangeOpening(object sender, CancelEventArgs e)
        {
            MbguiDateTimePicker lDtp = sender as MbguiDateTimePicker;
            if (lDtp != null)
            {
                if (lDtp.Value == lDtp.NullDate || lDtp.Value == lDtp.MinDate)
                {
                    lDtp.Value = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Runs after the form is first displayed, so the caret starts in the first row's value
        /// box, next to the Work Order # / Equals choice made in Load.
        /// </summary>
        private void FrmSearchWorkOrderShown(object sender, EventArgs e)
        {
            txtValueToFind1.Focus();
        }


        /// <summary>
        /// Toolbar "Export Primary Data": like Export Data but passes true, which the server call
        /// receives as pOnlyDefaultPersonToServe and which selects the "Export Primary" file name.
        /// </summary>
        private void cmdExportPrimaryData_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ExportData(true);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
