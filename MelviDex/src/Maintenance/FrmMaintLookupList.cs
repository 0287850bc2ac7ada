/*
 * Shows the lookup items of one lookup type in a grid, filtered by state and by the active flag,
 * and lets the user add, edit, deactivate and reorder them. Choosing a lookup type or toggling the
 * inactive box first calls RepopulateStateDropdown, which narrows the state dropdown to the states
 * the items use. It then calls DoSearch, which fetches the items again, filters them, adjusts them
 * in DoDatasetUpdate and rebuilds the grid in PopulateGrid. The state list loaded in the Load
 * handler, with an added "All States" entry of id -1, feeds both the state dropdown and the grid's
 * State column. New records and edits go through a modal FrmMaintLookupDetail, and the same two
 * refresh calls follow each one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintLookupList : QuataVo
    {
        /// <summary>
        /// Creates both service clients from the current user's name, password, client id and the
        /// server URI, so MbApplication.MUser must already be set when the form is constructed. It
        /// then binds Ctrl+Q, N, E and D to the toolbar buttons and shows each key in the button's
        /// tooltip.
        /// </summary>
        public FrmMaintLookupList()
        {
            InitializeComponent();
            _lMbmaint = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mMbSearch = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdNewRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdNewRecord.ToolTipText = "Ctrl-n";
            cmdEditRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEditRecord.ToolTipText = "Ctrl-e";
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
            cmdDeleteRecord.ToolTipText = "Ctrl-d";
        }

        private void PopulateGrid(List<LookupItem> lstSr)
        {
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();
            gvSearchResults.DataSource = null;
            // Rows show in ascending SortOrder, and the sort buttons depend on this order. OrderBy
            // is stable, so items with equal SortOrder keep their list order.
            gvSearchResults.DataSource = lstSr.OrderBy(s => s.SortOrder);

            var col1 = new GridViewTextBoxColumn
            {
                Name = "LookupType",
                HeaderText = "LookupType",
                FieldName = "LookupType",
                MaxLength = 150,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 180,
            };
            gvSearchResults.MasterTemplate.Columns.Add(col1);

            // The type is read from the first item only. That is enough because DoSearch filters
            // the list down to a single LookupType. For "GPSREASON" or "SERVICE", an Attribute
            // column bound to Attributes is placed between LookupType and Description. An empty
            // list never gets this column.
            if (lstSr.Count > 0)
            {
                if (lstSr[0].LookupType.Equals("GPSREASON") || lstSr[0].LookupType.Equals("SERVICE"))
                {
                    var col2 = new GridViewTextBoxColumn
                    {
                        Name = "Attribute",
                        HeaderText = "Attribute",
                        FieldName = "Attributes",
                        MaxLength = 100,
                        TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                        Width = 100
                    };
                    gvSearchResults.MasterTemplate.Columns.Add(col2);
                }
            }
            var col3 = new GridViewTextBoxColumn
            {
                Name = "Description",
                HeaderText = "Description",
                FieldName = "Description",
                MaxLength = 150,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 250
            };
            
            gvSearchResults.MasterTemplate.Columns.Add(col3);
            
            // A combo column bound to the state list shows each StateId as a state name. Items
            // that DoDatasetUpdate sets to -1 therefore read "All States".
            var col4 = new GridViewComboBoxColumn {Name = "State", HeaderText = "State",DataSource = _mStates.OrderBy(s=>s.StateName),ValueMember = "StateId",DisplayMember = "StateName", FieldName = "StateId", Width = 120};
            gvSearchResults.Columns.Add(col4);

            
        }

        /// <summary>
        /// Narrows the state dropdown to the states found among the selected type's items, and it
        /// includes inactive items only when the box is checked. The flag set here makes
        /// DdlStateSelectedIndexChanged skip its search while the dropdown is rebound; every caller
        /// runs DoSearch itself afterwards.
        /// </summary>
        private void RepopulateStateDropdown()
        {
            _mLookupTypeChanging = true;
            _mSearchText = ddlLookupType.SelectedIndex < 0 ? null : ddlLookupType.SelectedItem.Text;
            _mIncludeInactives = chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            // The previous selection is captured before the rebind so that it can be restored
            // below.
            var mCurrentState = ddlStates.SelectedIndex < 0 ? null : ddlStates.Items[ddlStates.SelectedIndex].DataBoundItem as StateItem;

            // A null result becomes an empty list, and the dropdown is then left with no entries.
            _mSearchResults = _mMbSearch.ListLookups(MbApplication.MLocalCache) ?? new List<LookupItem>();

            _mSearchResults = _mIncludeInactives
                ? _mSearchResults.Where(s => s.LookupType == _mSearchText).ToList()
                : _mSearchResults.Where(s => s.LookupType == _mSearchText && s.IsActive).ToList();

            // Items with no StateId count as -1. The "All States" entry is kept only when at least
            // one item has no state.
            int[] sIds = _mSearchResults.Select(s => s.StateId ?? -1).ToArray();
            var states = _mStates.Where(s => sIds.Contains(s.StateId));
            ddlStates.DataSource = null;
            ddlStates.DataSource = states.OrderBy(s => s.StateName);
            ddlStates.DisplayMember = "StateName";
            ddlStates.ValueMember = "StateId";
            bool useDefault = true;
            // The old state is reselected if some item still uses it. For example, if state 5 was
            // selected and an item still has StateId 5, state 5 stays selected.
            if (mCurrentState != null && sIds.Contains(mCurrentState.StateId))
            {
                var cState = ddlStates.Items.SingleOrDefault(s => s.Value.Equals(mCurrentState.StateId));
                if (cState != null)
                {
                    cState.Selected = true;
                    useDefault = false;
                }
            }
            // Otherwise "All States" is selected if it is present; if it is absent, nothing is
            // selected here.
            if (useDefault)
            {
                var dState = ddlStates.Items.SingleOrDefault(s => s.Value.Equals(-1));
                if (dState != null)
                {
                    dState.Selected = true;
                }
            }

            _mLookupTypeChanging = false;


        }


        /// <summary>
        /// Reads the selected type, the inactive box and the selected state, fetches all lookups
        /// again and filters them in memory. An item passes the state test when its StateId equals
        /// the selected id, or when the selected entry is "All States" (-1). For example, with
        /// state 5 selected, an item with a null StateId is left out, but with "All States"
        /// selected it is shown.
        /// </summary>
        private void DoSearch()
        {
            _mSearchText = ddlLookupType.SelectedIndex < 0 ? null : ddlLookupType.SelectedItem.Text;
            _mIncludeInactives = chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            _mState = ddlStates.SelectedIndex < 0 ? null : ddlStates.Items[ddlStates.SelectedIndex].DataBoundItem as StateItem;

            // A null result stays null and leads to the else branch, which unbinds the grid.
            _mSearchResults = _mMbSearch.ListLookups(MbApplication.MLocalCache);

            _mSearchResults = _mSearchResults == null ? null : _mIncludeInactives
                ? _mSearchResults.Where(s => s.LookupType == _mSearchText && (s.StateId == _mState.StateId || _mState.StateId == -1)).ToList()
                : _mSearchResults.Where(s => s.LookupType == _mSearchText && (s.StateId == _mState.StateId || _mState.StateId == -1) && s.IsActive).ToList();

            sStripPageNumbers.Items.Clear();
            if (_mSearchResults != null)
            {
                // The items are adjusted before the grid is built so that the grid shows the -1
                // state ids and the marked descriptions.
                DoDatasetUpdate(_mSearchResults);
                PopulateGrid(_mSearchResults);
            }
            else
            {
                gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// Changes the items in place before they are displayed. Items that are not state specific
        /// get StateId -1 so the State column shows "All States". The text "ABODE" in Attributes is
        /// replaced with "Show Mail Date". Each inactive item gets " [Inactive]" added to its
        /// description.
        /// </summary>
        private void DoDatasetUpdate(List<LookupItem> pSearchData)
        {
            foreach (var lItem in pSearchData)
            {
                if (!lItem.IsStateSpecific)
                {
                    lItem.StateId = -1;
                }

                if (lItem.Attributes != null)
                {
                    lItem.Attributes = lItem.Attributes.Replace("ABODE", "Show Mail Date");
                }
            }

            foreach (var lItem in pSearchData.Where(s => !s.IsActive))
            {
                // The Contains check stops the suffix from piling up when the same item is
                // processed again. "Fee" becomes "Fee [Inactive]" once and then stays that way.
                if (!lItem.Description.Contains("[Inactive]"))
                {
                    lItem.Description = lItem.Description + " [Inactive]";
                }
            }
        }

        /// <summary>
        /// Closes at once if no user is logged in. Otherwise it loads the states and then the
        /// lookup types, and either failure shows a message, sets DialogResult to Cancel and
        /// returns.
        /// </summary>
        private void FrmMaintLookupListLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
            }
            else
            {
                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
                var mbSearch = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                //Get a liste of the states for the state dropdown
                try
                {
                    _mStates = mbSearch.ListStates();
                    var sAll = new StateItem()
                    {
                        StateName = "All States",
                        StateId = -1
                    };
                    // The "All States" entry with id -1 is the value that DoSearch treats as no
                    // state filter and that DoDatasetUpdate gives to items that are not state
                    // specific.
                    _mStates.Add(sAll);
                }
                catch (Exception)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    string sCaption = "STATES";
                    RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.",
                        sCaption, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                    // Setting DialogResult ends a modal form, and the return skips loading the
                    // lookup types.
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }

                try
                {
                    List<LookupTypeItem> lstLookup = mbSearch.ListLookupType();
                    ddlLookupType.DataSource = null;

                    if (lstLookup != null)
                    {
                        ddlLookupType.DisplayMember = "LookupType";
                        ddlLookupType.ValueMember = "LookupCode";
                        // Only super admin users see the "SERVICE" lookup type; for everyone else
                        // it is removed before sorting by name.
                        var lSource = MbApplication.MIsSuperAdminUser
                            ? lstLookup.OrderBy(s => s.LookupType).Distinct()
                            : lstLookup.Where(s => !"SERVICE".Equals(s.LookupType)).OrderBy(s => s.LookupType).Distinct();
                        ddlLookupType.DataSource = lSource;
                    }
                    else
                    {
                        // A null list leaves a single "Server Error" placeholder item selected
                        // instead of an empty dropdown.
                        ddlLookupType.Items.Clear();
                        ddlLookupType.Items.Add(new RadListDataItem("Server Error", "Server Error"));
                        ddlLookupType.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    string sCaption = "Lookup Types";
                    RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.",
                        sCaption, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }

                cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
                cmdNewRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
                cmdEditRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
                cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));                
            }
        }

        /// <summary>
        /// Needs a selected lookup type whose bound item is a LookupTypeItem. The detail form opens
        /// preset to that type's name and code. The list is refreshed however the dialog closes.
        /// </summary>
        private void CmdNewDataClick(object sender, EventArgs e)
        {
            if (ddlLookupType.SelectedIndex >= 0)
            {
                var lItem = ddlLookupType.SelectedItem.DataBoundItem as LookupTypeItem;
                if (lItem != null)
                {
                    using (var frmEdit = new FrmMaintLookupDetail())
                    {
                        frmEdit.SetLookupType(lItem.LookupType, lItem.LookupCode);
                        frmEdit.ShowDialog();
                    }
                    RepopulateStateDropdown();
                    DoSearch();
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Selected lookup type is not valid. Please try again or select another item.",
                        "New Lookup Error", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("A lookup type must be selected before a new record can be created.", "New Lookup Error", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Edits only the first selected row, and it does nothing if that row is not bound to a
        /// LookupItem.
        /// </summary>
        private void CmdEditDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var lItem = gvSearchResults.SelectedRows[0].DataBoundItem as LookupItem;
                if (lItem != null)
                {
                    DoEditClient(lItem);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a item to edit.", "Select A Row", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Deactivates the item on the server rather than deleting it. On success it updates the
        /// local list instead of fetching it again.
        /// </summary>
        private void CmdDeleteDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var lItem = gvSearchResults.SelectedRows[0].DataBoundItem as LookupItem;
                if (lItem != null && lItem.LookupId != null)
                {
                    var lbMaint = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                    var iRet = lbMaint.UpdateLookupActiveFlag(lItem.LookupId,false);
                    if (iRet == ProcessOrganizerErrorCode.NoError)
                    {
                        // The local item is marked the same way DoDatasetUpdate marks inactive
                        // items, so the grid matches what a new search would show.
                        lItem.IsActive = false;
                        if (!lItem.Description.Contains("[Inactive]"))
                        {
                            lItem.Description = lItem.Description + " [Inactive]";
                        }
                        // When inactive items are shown, the item stays in the grid with its new
                        // description. Otherwise every item with the same LookupId is dropped from
                        // the list before the grid is rebuilt.
                        if (chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                        {
                            PopulateGrid(_mSearchResults);
                        }
                        else
                        {
                            List<LookupItem> posts = new List<LookupItem>();
                            foreach (var s in _mSearchResults)
                            {
                                if (s.LookupId != lItem.LookupId)
                                {
                                    posts.Add(s);
                                }
                            }
                            _mSearchResults = posts;
                            PopulateGrid(_mSearchResults);
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        // The dialog text uses _mObjectType, so it reads "Lookup Item".
                        RadMessageBox.Show($"Unable to deactivate the {_mObjectType}.\r\nPlease try again or contact your administrator.", $"Deactivate {_mObjectType} Failed", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show($"Unable to identify the {_mObjectType}.\r\nPlease reselect the {_mObjectType} and try again.  If this problem persists, please contact the administrator.", $"{_mObjectType} Not Found", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show($"Please select a {_mObjectType} to deactivate.", $"Select A {_mObjectType}", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Information);               
            }
        }

        /// <summary>
        /// Setting DialogResult to OK closes the form when it is shown modally.
        /// </summary>
        private void CmdCloseClick(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Only rows bound to a LookupItem with a LookupId above zero open the editor. A null
        /// LookupId fails the &gt; 0 test.
        /// </summary>
        private void GvSearchResultsCellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            var lItem = e.Row.DataBoundItem as LookupItem;
            if (lItem != null && lItem.LookupId > 0)
            {
                DoEditClient(lItem);
            }
        }

        /// <summary>
        /// Opens the detail form only after LoadRecord succeeds; if it returns false, a timeout
        /// message is shown instead. The state dropdown and the grid are refreshed in both cases.
        /// </summary>
        private void DoEditClient(LookupItem lItem)
        {
            if (lItem != null)
            {
                if (lItem.LookupId != null)
                {
                    using (var frmEdit = new FrmMaintLookupDetail())
                    {
                        if (!frmEdit.LoadRecord(lItem.LookupId))
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("A network timeout occurred.  Please try again.", "Network Timeout",
                                System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                        else
                        {
                            frmEdit.ShowDialog();
                        }
                    }
                    RepopulateStateDropdown();
                    DoSearch();
                }
            }
        }

        private void FrmMaintWorkOrderAttributeListShown(object sender, EventArgs e)
        {
            ddlLookupType.Focus();
        }

        /// <summary>
        /// The state dropdown is rebuilt before the search so that DoSearch reads a state that
        /// belongs to the new type.
        /// </summary>
        private void DdlLookupTypeSelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (_mFormLoading)
            {
                return;
            }
            RepopulateStateDropdown();
            DoSearch();
        }

        /// <summary>
        /// Skips the search while RepopulateStateDropdown is rebinding the dropdown, because that
        /// method's caller runs DoSearch afterwards.
        /// </summary>
        private void DdlStateSelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (_mFormLoading || _mLookupTypeChanging)
            {
                return;
            }
            DoSearch();
        }

        /// <summary>
        /// Changing the inactive box can change which states are in use, so the dropdown is rebuilt
        /// before searching.
        /// </summary>
        private void ChkInactiveToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_mFormLoading)
            {
                return;
            }

            RepopulateStateDropdown();
            DoSearch();
        }

        /// <summary>
        /// Turns the sort buttons on or off by the current row's position. With 3 rows, row 0 turns
        /// Up off and row 2 turns Down off. With a single row, both buttons are off, and with no
        /// current row both are off too.
        /// </summary>
        private void GvSearchResultsSelectionChanged(object sender, EventArgs e)
        {
            btnSortDown.Enabled = true;
            btnSortUp.Enabled = true;
            if (gvSearchResults.CurrentRow == null)
            {
                btnSortDown.Enabled = false;
                btnSortUp.Enabled = false;
                return;
            }
            if (gvSearchResults.CurrentRow.Index == 0)
            {
                btnSortUp.Enabled = false;
            }
            if (gvSearchResults.CurrentRow.Index == gvSearchResults.RowCount - 1)
            {
                btnSortDown.Enabled = false;
            }
        }

        /// <summary>
        /// Sends -1 as the move for the current item, then searches again, so the new position
        /// comes from the SortOrder values fetched from the server.
        /// </summary>
        private void BtnSortUpClick(object sender, EventArgs e)
        {
            if (gvSearchResults.CurrentRow == null || gvSearchResults.CurrentRow.Index == 0)
            {
                return;
            }

            var lItem = gvSearchResults.CurrentRow.DataBoundItem as LookupItem;
            if (lItem != null && lItem.LookupId != null)
            {
                var lErr = _lMbmaint.UpdateLookupSortOrder(lItem.LookupId, lItem.LookupType, -1);
                DoSearch();
                // DoSearch rebinds the grid and loses the selection, so the moved item is found
                // again by LookupId and made current.
                foreach (var r in gvSearchResults.Rows)
                {
                    var i = r.DataBoundItem as LookupItem;
                    if (i != null && i.LookupId == lItem.LookupId)
                    {
                        gvSearchResults.CurrentRow = r;
                        r.IsSelected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Works like the Up button but sends +1, and it does nothing when the last row is current.
        /// </summary>
        private void BtnSortDownClick(object sender, EventArgs e)
        {
            if (gvSearchResults.CurrentRow == null || gvSearchResults.CurrentRow.Index == gvSearchResults.RowCount - 1)
            {
                return;
            }

            var lItem = gvSearchResults.CurrentRow.DataBoundItem as LookupItem;
            if (lItem != null && lItem.LookupId != null)
            {
                var lErr = _lMbmaint.UpdateLookupSortOrder(lItem.LookupId, lItem.LookupType, 1);
                DoSearch();
                foreach (var r in gvSearchResults.Rows)
                {
                    var i = r.DataBoundItem as LookupItem;
                    if (i != null && i.LookupId == lItem.LookupId)
                    {
                        gvSearchResults.CurrentRow = r;
                        r.IsSelected = true;
                        break;
                    }
                }
            }
        }

        #region Fields          
        
        /// <summary>
        /// The selected lookup type name, which both RepopulateStateDropdown and DoSearch use to
        /// filter items.
        /// </summary>
        private string _mSearchText;
        private readonly string _mObjectType = "Lookup Item";
        private bool _mIncludeInactives;

        /// <summary>
        /// The filtered list shown in the grid. DoSearch replaces it, and deactivation updates it
        /// while inactive items are hidden.
        /// </summary>
        private List<LookupItem> _mSearchResults;
        /// <summary>
        /// Set in the Load handler and includes the "All States" entry. PopulateGrid and
        /// RepopulateStateDropdown both read it, so it must be loaded before either one runs.
        /// </summary>
        private List<StateItem> _mStates;
        /// <summary>
        /// The state entry read at the last search. Its StateId is the value compared in DoSearch's
        /// filter.
        /// </summary>
        private StateItem _mState;

        private readonly bool _mFormLoading;
        /// <summary>
        /// Set to true only while RepopulateStateDropdown runs, and it makes the state dropdown's
        /// change handler return early.
        /// </summary>
        private bool _mLookupTypeChanging;

        /// <summary>
        /// Created in the constructor and used for sort-order updates. Deactivation creates its own
        /// MbMaintenance instance.
        /// </summary>
        private readonly MbMaintenance    _lMbmaint;
        private readonly RalsaRex _mMbSearch;

        #endregion                
    }
}
