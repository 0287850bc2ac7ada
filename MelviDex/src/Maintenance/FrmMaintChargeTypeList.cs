/*
 * Shows the charge types of one charge group in an editable grid and keeps them in step with the
 * server. The group comes from the drop-down filled on load. DoSearch reads the group code and the
 * inactive check box, and ListCharges fetches the charge types, filters them, wraps them in a
 * BindingList and rebuilds the grid. Edits to that list are saved one row at a time by the
 * ListChanged handler, with _mTrackChanges switched off whenever the form writes to the list
 * itself. Deactivate, edit, reorder and the override commands call the server or a child dialog,
 * then rebuild or trim the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintChargeTypeList : QuataVo
    {
        /// <summary>
        /// log4net logger named after this class, used by the sort handlers to record server
        /// failures.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Group code of the selected drop-down entry, set by DoSearch and compared with each
        /// charge's group code in ListCharges; null when nothing is selected.
        /// </summary>
        private string _mSearchText;
        /// <summary>
        /// Copy of the inactive check box taken by DoSearch; it decides both the filter and whether
        /// names get the inactive suffix.
        /// </summary>
        private bool _mIncludeInactives;
        /// <summary>
        /// Noun used to build the deactivate messages, giving for example "Unable to deactivate the
        /// Charge Type."
        /// </summary>
        private readonly string _mObjectType = "Charge Type";
        /// <summary>
        /// List currently behind the grid. It is replaced with a new instance on each search and on
        /// deactivation, so the ListChanged handler has to be attached to each new instance.
        /// </summary>
        private BindingList<ChargeTypeCharge> _mSearchChargeResults;
        /// <summary>
        /// When false, the ListChanged handler returns at once. It is cleared around writes the
        /// form makes to the list itself, so those writes are not sent to the server as user edits.
        /// </summary>
        private bool _mTrackChanges = true;
        private readonly bool _mFormLoading;
        /// <summary>
        /// Maintenance client built once with the current user's credentials; only the sort buttons
        /// use it, and the other handlers build their own.
        /// </summary>
        private readonly MbMaintenance _lMbmaint;
        private IContainer components;
        private Windows7Theme windows7Theme1;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdClose;
        private RadStatusStrip sStripPageNumbers;
        private RadGroupBox radGroupBox1;
        private RadGridView gvSearchResults;
        private CommandBarButton cmdNewRecord;
        private CommandBarButton cmdEditRecord;
        private CommandBarButton cmdDeleteRecord;
        private MbguiCheckBox chkInactive;
        private RadButton btnSortUp;
        private RadButton btnSortDown;
        private RadLabel radLabel2;
        private MbguiDropDownList ddlLookupType;
        private RadLabel radLabel1;
        private CommandBarSeparator commandBarSeparator1;
        private CommandBarButton cmdOverrideProcessServer;
        private CommandBarButton cmdOverrideClient;
        private CommandBarSeparator commandBarSeparator2;

        public FrmMaintChargeTypeList()
        {
            InitializeComponent();
            // Dereferences MbApplication.MUser, so a user has to be set before the form is
            // constructed.
            _lMbmaint = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            // Each command gets a Ctrl shortcut, and its tooltip spells that shortcut out for the
            // user.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = @"Ctrl-q";
            cmdNewRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdNewRecord.ToolTipText = @"Ctrl-n";
            cmdEditRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEditRecord.ToolTipText = @"Ctrl-e";
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
            cmdDeleteRecord.ToolTipText = @"Ctrl-d";
        }

        /// <summary>
        /// Rebuilds the grid columns from scratch and binds them to the given list ordered by
        /// SortOrder. The Amount and Mileage columns are decimal columns with two places and a
        /// range of 0 to 9999. Unlike the text columns they are not marked read-only, so they are
        /// where in-grid edits happen.
        /// </summary>
        private void PopulateGridCharge(BindingList<ChargeTypeCharge> lstSr)
        {
            gvSearchResults.AutoGenerateColumns = false;
            // Columns are cleared first because this runs on every search; without it each call
            // would append another full set of columns.
            gvSearchResults.Columns.Clear();
            gvSearchResults.DataSource = null;
            // Binds to an ordered sequence of the list's items rather than to the BindingList
            // object itself; the rows still refer to the same ChargeTypeCharge instances held in
            // the list.
            gvSearchResults.DataSource = lstSr.OrderBy(s => s.SortOrder);
            // The dotted FieldName makes the column show the ChargeGroup property of each item's
            // nested ChargeGroup object.
            var txtColGroup = new GridViewTextBoxColumn
            {
                Name = "Group",
                HeaderText = @"Group",
                FieldName = "ChargeGroup.ChargeGroup",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 180,
                ReadOnly = true
            };
            gvSearchResults.MasterTemplate.Columns.Add(txtColGroup);
            var txtColCode = new GridViewTextBoxColumn
            {
                Name = "Code",
                HeaderText = @"Code",
                FieldName = "ChargeCode",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 90,
                ReadOnly = true
            };
            gvSearchResults.MasterTemplate.Columns.Add(txtColCode);
            var txtColChargeName = new GridViewTextBoxColumn
            {
                Name = "Charge Name",
                HeaderText = @"Charge Name",
                FieldName = "ChargeName",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 250,
                ReadOnly = true
            };
            gvSearchResults.MasterTemplate.Columns.Add(txtColChargeName);
            GridViewDecimalColumn txtColCharge = new GridViewDecimalColumn
            {
                Name = "Amount",
                HeaderText = @"Amount",
                FieldName = "Charge",
                DecimalPlaces = 2,
                FormatString = "{0:N2}",
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 100
            };
            gvSearchResults.Columns.Add(txtColCharge);
            // The mileage column is added only when an entry is selected and its group code is
            // PROCESSSERVER. Every other case shows the amount column alone.
            if (ddlLookupType.SelectedIndex >= 0)
            {
                // Value holds the group code, because the Load handler puts ChargeGroupCode in
                // Value and the display name in Text.
                var chargeGroup = ddlLookupType.Items[ddlLookupType.SelectedIndex].Value as string;
                if ("PROCESSSERVER".Equals(chargeGroup))
                {
                    var txtColProcTime = new GridViewDecimalColumn
                    {
                        Name = "Mileage",
                        HeaderText = @"Mileage Amount",
                        FieldName = "MileageCharge",
                        DecimalPlaces = 2,
                        FormatString = "{0:N2}",
                        ShowUpDownButtons = false,
                        Maximum = 9999,
                        Minimum = 0,
                        Width = 100
                    };
                    txtColCharge = txtColProcTime;
                    gvSearchResults.Columns.Add(txtColCharge);
                }
            }
        }

        /// <summary>
        /// Captures the filter inputs into fields and runs ListCharges with a fresh search client.
        /// Every refresh of the grid in this form goes through here or directly through
        /// ListCharges.
        /// </summary>
        private void DoSearch()
        {
            // With no selection the search text is null, and ListCharges then keeps only charges
            // whose group code is null.
            _mSearchText = ddlLookupType.SelectedIndex >= 0 ? (string)ddlLookupType.SelectedItem.Value : null;
            _mIncludeInactives = chkInactive.ToggleState == Enumerations.ToggleState.On;
            var lMbsearch = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            ListCharges(lMbsearch);
        }

        /// <summary>
        /// Fetches every charge type for the application and filters locally. It returns true on
        /// every path, so the callers' checks on its result always pass.
        /// </summary>
        private bool ListCharges(RalsaRex lMbsearch)
        {
            var searchResults = lMbsearch.ListChargeTypesByApplication();
            // Example: with group code PROCESSSERVER and the box unchecked, only active charges of
            // that group are kept; with the box checked, that group's active and inactive charges
            // are both kept.
            searchResults = _mIncludeInactives != true ? searchResults.Where(s => s.ChargeGroup.ChargeGroupCode == _mSearchText && s.IsActive == true).ToList() : searchResults.Where(s => s.ChargeGroup.ChargeGroupCode == _mSearchText).ToList();
            // Names are marked only when inactive charges are shown, so an unchecked search never
            // displays the suffix.
            if (_mIncludeInactives)
            {
                DoDatasetUpdateCharge(searchResults);
            }
            _mSearchChargeResults = new BindingList<ChargeTypeCharge>();
            foreach (var item in searchResults)
            {
                _mSearchChargeResults.Add(item);
            }
            // The handler is attached only after all the Add calls, so filling the list raises no
            // save for each item.
            _mSearchChargeResults.ListChanged += mSearchChargeResults_ListChanged;
            PopulateGridCharge(_mSearchChargeResults);
            return true;
        }

        /// <summary>
        /// Saves the changed row by copying every field of the item at e.NewIndex into a new
        /// ChargeTypeCharge and passing it to SaveChargeTypeCharges as a one-element array. On
        /// failure it tells the user and runs DoSearch, which reloads from the server and discards
        /// the local edit. On success the server's PrimaryId and DataVersion are copied back, so
        /// the next save of that row carries the current version.
        /// </summary>
        private void mSearchChargeResults_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!_mTrackChanges) { return; }
            var lMbmaint = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            // e.NewIndex is a position in _mSearchChargeResults, not in the sorted grid rows, so
            // the item is read from the list.
            var arr = new ChargeTypeCharge
            {
                Charge = _mSearchChargeResults[e.NewIndex].Charge,
                ChargeCode =  _mSearchChargeResults[e.NewIndex].ChargeCode,
                ChargeGroup =  _mSearchChargeResults[e.NewIndex].ChargeGroup,
                ChargeName =  _mSearchChargeResults[e.NewIndex].ChargeName,
                ChargeTypeId =  _mSearchChargeResults[e.NewIndex].ChargeTypeId,
                ClientId =  _mSearchChargeResults[e.NewIndex].ClientId,
                DataVersion =  _mSearchChargeResults[e.NewIndex].DataVersion,
                IsActive =  _mSearchChargeResults[e.NewIndex].IsActive,
                MileageCharge =  _mSearchChargeResults[e.NewIndex].MileageCharge,
                PrimaryId =  _mSearchChargeResults[e.NewIndex].PrimaryId,
                ProcessServerId =  _mSearchChargeResults[e.NewIndex].ProcessServerId,
                SortOrder =  _mSearchChargeResults[e.NewIndex].SortOrder,
                UseAppDefault =  _mSearchChargeResults[e.NewIndex].UseAppDefault,
                UseAppDefaultMileage =  _mSearchChargeResults[e.NewIndex].UseAppDefaultMileage,
                RecordId = 1
            };
            // The array is passed by ref, so the saved result is read back from lArr[0] after the
            // call rather than from arr.
            var lArr = new [] { arr };
            if (lMbmaint.SaveChargeTypeCharges(ref lArr) != ProcessOrganizerErrorCode.Success)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Change could not be saved.  List will be refreshed.  Please try again.", @"SAVE FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                DoSearch();
                return;
            }
            // The write-back below changes a list item, which can raise ListChanged again. With
            // tracking off, that nested call returns without saving, so one save does not trigger
            // another.
            _mTrackChanges = false;
            _mSearchChargeResults[e.NewIndex].PrimaryId = lArr[0].PrimaryId;
            _mSearchChargeResults[e.NewIndex].DataVersion = lArr[0].DataVersion;
            _mTrackChanges = true;
        }

        /// <summary>
        /// Appends " [Inactive]" to the name of each inactive charge in place, so "Service Fee"
        /// becomes "Service Fee [Inactive]". This runs on the fetched objects before they enter the
        /// bound list, so no ListChanged save is raised for it.
        /// </summary>
        private void DoDatasetUpdateCharge(IEnumerable<ChargeTypeCharge> pSearchData)
        {
            foreach (var chargeItem in pSearchData.Where(s => s.IsActive == false))
            {
                chargeItem.ChargeName = chargeItem.ChargeName + @" [Inactive]";
            }
        }

        /// <summary>
        /// Closes at once when no user is set. Otherwise it loads the charge groups into the
        /// drop-down, with the group name as text, the group code as value and the group object as
        /// tag, and selects the first entry if there is one. With no groups nothing is selected,
        /// and searches use a null code.
        /// </summary>
        private void FrmMaintChargeTypeListLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }
            // CurrentProvider is static, so this custom provider supplies RadMessageBox text for
            // the whole application, not just this form.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            var lstChargeGroups = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri).ListChargeGroups();
            var lstDataItems = new List<RadListDataItem>();
            foreach (var item in lstChargeGroups)
            {
                var lcmdItem = new RadListDataItem
                {
                    Tag = item,
                    Text = item.ChargeGroup,
                    Value = item.ChargeGroupCode
                };
                lstDataItems.Add(lcmdItem);
            }
            ddlLookupType.DataSource = null;
            ddlLookupType.Items.AddRange(lstDataItems);
            if (lstDataItems.Count > 0)
            {
                ddlLookupType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Opens the detail form preset to the selected group's name and code, then runs the search
        /// again whether or not the dialog saved anything. Without a selected group it only shows a
        /// message.
        /// </summary>
        private void CmdNewDataClick(object sender, EventArgs e)
        {
            if (ddlLookupType.SelectedIndex >= 0)
            {
                var lBgi = ddlLookupType.Items[ddlLookupType.SelectedIndex];
                using (var frmMaint = new FrmMaintChargeTypeDetail())
                {
                    frmMaint.SetChargeType(lBgi.Text, lBgi.Value.ToString());
                    frmMaint.ShowDialog();
                }
                DoSearch();
                return;
            }
            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            RadMessageBox.Show("A charge group must be selected before a new record can be created.", @"New Charge Group Error", MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Edits the first selected row. A selected row that is not bound to a ChargeTypeCharge is
        /// ignored without any message.
        /// </summary>
        private void CmdEditDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var lItem = gvSearchResults.SelectedRows[0].DataBoundItem as ChargeTypeCharge;
                if (lItem != null)
                {
                    DoEditClientCharge(lItem);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a item to edit.", "Select A Row", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Deactivates rather than deletes: the server's active flag is set to false, and then the
        /// local item is marked to match. A row whose ChargeTypeId is null falls through to the
        /// "not found" message.
        /// </summary>
        private void CmdDeleteDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var lItem = gvSearchResults.SelectedRows[0].DataBoundItem as ChargeTypeCharge;
                if (lItem != null)
                {
                    if (lItem.ChargeTypeId != null)
                    {
                        var lMbmaint = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                        var lRetVal = lMbmaint.UpdateChargeTypeActiveFlag(lItem.ChargeTypeId, false);
                        if (lRetVal == ProcessOrganizerErrorCode.Success)
                        {
                            lItem.IsActive = false;
                            // If the name already carries the suffix, the method returns here and
                            // skips the grid refresh and list rebuild below.
                            if (lItem.ChargeName.Contains("[Inactive]")) { return; }
                            lItem.ChargeName = lItem.ChargeName + @" [Inactive]";
                            // With inactive charges shown, the row stays and the grid is rebuilt
                            // to display the new name; otherwise the row is removed from the list.
                            if (chkInactive.ToggleState == Enumerations.ToggleState.On)
                            {
                                PopulateGridCharge(_mSearchChargeResults);
                            }
                            else
                            {
                                // Tracking stays off while the list is replaced. The handler is
                                // moved from the old list to the new one so that later edits still
                                // save. Example: with charges A, B and C and B deactivated, lTemp
                                // holds A and C and the grid shows two rows.
                                _mTrackChanges = false;
                                var lTemp = new BindingList<ChargeTypeCharge>();
                                foreach (var item in _mSearchChargeResults)
                                {
                                    if (item.ChargeTypeId != lItem.ChargeTypeId)
                                    {
                                        lTemp.Add(item);
                                    }
                                }
                                _mSearchChargeResults.ListChanged -= mSearchChargeResults_ListChanged;
                                _mSearchChargeResults = lTemp;
                                _mSearchChargeResults.ListChanged += mSearchChargeResults_ListChanged;
                                PopulateGridCharge(_mSearchChargeResults);
                                _mTrackChanges = true;
                            }
                        }
                        else
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show(@"Unable to deactivate the " + _mObjectType + @".  Please try again or contact your administrator.", @"Deactivate " + _mObjectType + @" Failed", MessageBoxButtons.OK, RadMessageIcon.Info);
                        }
                        return;
                    }
                }
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Unable to identify the " + _mObjectType + @".  Please reselect the " + _mObjectType + @" and try again.  If this problem persists, please contact the administrator.", _mObjectType + @" Not Found", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please select a " + _mObjectType + @" to deactivate.", @"Select A " + _mObjectType, MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally and hands OK back to
            // the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Double-clicking any cell opens the same editor as the Edit command.
        /// </summary>
        private void GvSearchResultsCellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            var lItem = e.Row.DataBoundItem as ChargeTypeCharge;
            if (lItem != null)
            {
                DoEditClientCharge(lItem);
            }
        }

        /// <summary>
        /// Rows without a ChargeTypeId cannot be edited and return silently. After the detail
        /// dialog closes, the list is reloaded and the selection moves back to the row with the
        /// same ChargeTypeId, so the user stays on the edited record even if its position changed.
        /// </summary>
        private void DoEditClientCharge(ChargeTypeCharge lItem)
        {
            if (lItem.ChargeTypeId == null) { return; }
            using (var frmMaint = new FrmMaintChargeTypeDetail())
            {
                // A false result from LoadRecord is reported as a network timeout. The dialog is
                // not shown, and no reload follows.
                if (!frmMaint.LoadRecord(lItem.ChargeTypeId))
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(@"A network timeout occurred.  Please try again.", @"Network Timeout", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                frmMaint.ShowDialog();
            }
            var lMbsearch = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            if (ListCharges(lMbsearch))
            {
                gvSearchResults.ClearSelection();
                foreach (var t in gvSearchResults.Rows)
                {
                    var row = t.DataBoundItem as ChargeTypeCharge;
                    if (row != null)
                    {
                        if (row.ChargeTypeId == lItem.ChargeTypeId)
                        {
                            gvSearchResults.CurrentRow = t;
                            t.IsSelected = true;
                            break;
                        }
                    }
                }
            }
        }

        private void FrmMaintWorkOrderAttributeListShown(object sender, EventArgs e)
        {
            // Puts focus on the group drop-down once the form first appears.
            ddlLookupType.Focus();
        }

        /// <summary>
        /// Any change of group runs the search again, which rebuilds the columns so the Mileage
        /// column appears or disappears with the group.
        /// </summary>
        private void DdlLookupTypeSelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (_mFormLoading) { return; }
            DoSearch();
        }

        /// <summary>
        /// Toggling the box runs the search again, so inactive charges appear with their suffix or
        /// drop out of the grid.
        /// </summary>
        private void ChkInactiveToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (_mFormLoading) { return; }
            DoSearch();
        }

        /// <summary>
        /// Both sort buttons are enabled first and then disabled at the ends. With 5 rows, index 0
        /// disables Up and index 4 (RowCount - 1) disables Down; with a single row both are
        /// disabled.
        /// </summary>
        private void GvSearchResultsSelectionChanged(object sender, EventArgs e)
        {
            btnSortDown.Enabled = true;
            btnSortUp.Enabled = true;
            if (gvSearchResults.CurrentRow == null) { return; }
            if (gvSearchResults.CurrentRow.Index == 0)
            {
                btnSortUp.Enabled = false;
            }
            if (gvSearchResults.CurrentRow.Index == (gvSearchResults.RowCount - 1))
            {
                btnSortDown.Enabled = false;
            }
        }

        /// <summary>
        /// Asks the server to move the current charge one place up within its group (a step of -1),
        /// reloads, and reselects the moved charge by ChargeTypeId. Any exception thrown inside the
        /// try is logged with the user and security client and shown as a network error.
        /// </summary>
        private void BtnSortUpClick(object sender, EventArgs e)
        {
            // The top row cannot move up, so the click does nothing there.
            if (gvSearchResults.CurrentRow == null || gvSearchResults.CurrentRow.Index == 0) { return; }
            var lItem = gvSearchResults.CurrentRow.DataBoundItem as ChargeTypeCharge;
            try
            {
                if (lItem != null)
                {
                    if (lItem.ChargeTypeId != null) _lMbmaint.UpdateChargeTypeSortOrder(lItem.ChargeTypeId, lItem.ChargeGroup.ChargeGroupCode, - 1);
                }
                DoSearch();
                foreach (var t in gvSearchResults.Rows)
                {
                    var row = t.DataBoundItem as ChargeTypeCharge;
                    if (row != null)
                    {
                        if (lItem != null)
                            if (row.ChargeTypeId == lItem.ChargeTypeId)
                            {
                                gvSearchResults.CurrentRow = t;
                                t.IsSelected = true;
                                break;
                            }
                    }
                }
            }
            catch (Exception pException)
            {
                Logger.Error(MbUtility.Logit(@"ChargeTypeSortUp", @"Error: " + pException.Message, MbApplication.MUser.UserName, MbApplication.MSecurityClient.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"A network problem has occurred.  Please try again.", @"NETWORK ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Mirrors BtnSortUpClick with a step of +1; the last row cannot move down, so the click
        /// does nothing there.
        /// </summary>
        private void BtnSortDownClick(object sender, EventArgs e)
        {
            if (gvSearchResults.CurrentRow == null || gvSearchResults.CurrentRow.Index == (gvSearchResults.RowCount - 1)) { return; }
            var lItem = gvSearchResults.CurrentRow.DataBoundItem as ChargeTypeCharge;
            try
            {
                if (lItem != null)
                {
                    if (lItem.ChargeTypeId != null) _lMbmaint.UpdateChargeTypeSortOrder(lItem.ChargeTypeId, lItem.ChargeGroup.ChargeGroupCode, 1);
                }
                DoSearch();
                foreach (var t in gvSearchResults.Rows)
                {
                    var row = t.DataBoundItem as ChargeTypeCharge;
                    if (row != null)
                    {
                        if (lItem != null)
                            if (row.ChargeTypeId == lItem.ChargeTypeId)
                            {
                                gvSearchResults.CurrentRow = t;
                                t.IsSelected = true;
                                break;
                            }
                    }
                }
            }
            catch (Exception pException)
            {
                Logger.Error(MbUtility.Logit(@"ChargeTypeSortDown", @"Error: " + pException.Message, MbApplication.MUser.UserName, MbApplication.MSecurityClient.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"A network problem has occurred.  Please try again.", @"NETWORK ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Hides this list while the process-server charge list is open as a modal dialog; the
        /// finally block shows it again even if that dialog throws.
        /// </summary>
        private void cmdOverrideProcessServer_Click(object sender, EventArgs e)
        {
            try
            {
                Hide();
                using (var pForm = new FrmMaintChargeList(FrmMaintChargeList.ChargeFormMode.Processserver))
                {
                    pForm.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        /// <summary>
        /// Works like the process-server override, but opens the charge list in client mode.
        /// </summary>
        private void cmdOverrideClient_Click(object sender, EventArgs e)
        {
            try
            {
                Hide();
                using (var pForm = new FrmMaintChargeList(FrmMaintChargeList.ChargeFormMode.Client))
                {
                    pForm.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing explicitly, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
