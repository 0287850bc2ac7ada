/*
 * Runs a paged search over state records and lets the user add, edit or deactivate them. DoSearch
 * reads the filter text and the inactive check box into fields, asks the service for page 0,
 * builds one toggle button per page on the status strip and binds the grid. Page buttons, edits
 * and deactivations all reuse those stored criteria and the cached result set in _mSearchResults
 * instead of rereading the filter controls. After an edit, the current page is re-queried and the
 * edited row is selected again.
 */
using System;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintStateList : QuataVo
    {
        /// <summary>
        /// Used only to build the text of the deactivate message boxes.
        /// </summary>
        private readonly string _mObjectType = "State";
        /// <summary>
        /// Criteria from the last DoSearch, or null when the box was blank. Page clicks and edit
        /// refreshes query with this value, so edits to the text box count only after Search is
        /// pressed again.
        /// </summary>
        private string _mSearchText;
        /// <summary>
        /// Inactive filter from the last DoSearch, kept for the same reason as _mSearchText.
        /// </summary>
        private bool _mIncludeInactives;
        /// <summary>
        /// Holds the page now bound to the grid. Deactivation edits its items and can replace its
        /// States array in place.
        /// </summary>
        private StateSearchResults _mSearchResults;

        /// <summary>
        /// Adds keyboard shortcuts to the command buttons and replaces the designer tooltips with
        /// the key combinations.
        /// </summary>
        public FrmMaintStateList()
        {
            InitializeComponent();
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdNewState.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdNewState.ToolTipText = "Ctrl-n";
            cmdEditState.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEditState.ToolTipText = "Ctrl-e";
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
            cmdDeleteRecord.ToolTipText = "Ctrl-d";
        }

        /// <summary>
        /// Rebuilds the columns on every call, so the grid only ever shows these three fields. Each
        /// FieldName must match a StateSearchItem property name. Resetting DataSource to null first
        /// means a rebind still happens when the same States array is passed again.
        /// </summary>
        private void PopulateGrid(StateSearchResults lstSr)
        {
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();

            gvSearchResults.DataSource = null;
            gvSearchResults.DataSource = lstSr.States;

            var colParty = new GridViewTextBoxColumn
            {
                Name = "Description",
                HeaderText = "State Name",
                FieldName = "Description",
                MaxLength = 150,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 240
            };
            gvSearchResults.MasterTemplate.Columns.Add(colParty);

            var colPartyUrl = new GridViewTextBoxColumn
            {
                Name = "StateAbbr",
                HeaderText = "State Abbreviation",
                FieldName = "StateAbbr",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 100
            };
            gvSearchResults.MasterTemplate.Columns.Add(colPartyUrl);

            var colEdr = new GridViewTextBoxColumn
            {
                Name = "Country",
                HeaderText = "Country",
                FieldName = "Country",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 100
            };
            gvSearchResults.MasterTemplate.Columns.Add(colEdr);
        }

        void BtnSearchClick(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void DoSearch()
        {
            // Whitespace-only input becomes null and other input is trimmed. For example, "  "
            // gives null and " Ohio " gives "Ohio".
            _mSearchText = txtSearchCriteria.Text.Trim().Length == 0 ? null : txtSearchCriteria.Text.Trim();
            _mIncludeInactives = chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;

            var lWcfApi = new RalsaRex(MbApplication.MUser.UserName,
                MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, PSClasses.MbGlobals.Mbserveruri);

            // Page numbers passed to the service are zero-based, so 0 asks for the first page.
            _mSearchResults = lWcfApi.SearchState(_mSearchText, _mIncludeInactives, 0);

            // Old page buttons are cleared even when the search returns nothing, so stale pages
            // cannot be clicked.
            sStripPageNumbers.Items.Clear();
            if (_mSearchResults?.States != null)
            {
                // Adds the inactive suffix only when inactive states were requested.
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.States);
                }

                // Page count is the ceiling of total over page size. For example, TotalRecords 45
                // and MaxRecords 20 gives 2.25, which rounds up to 3 buttons.
                var lNoPages = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(_mSearchResults.TotalRecords) / Convert.ToDouble(_mSearchResults.MaxRecords)));

                // With one page, no buttons are added. DoEditClient then finds no toggled button
                // and falls back to page 0.
                if (lNoPages > 1)
                {
                    // The button label is one-based and the Tag is zero-based. Page "2" carries
                    // Tag 1, which is the value sent to the service.
                    for (var lcntr = 1; lcntr <= lNoPages; lcntr++)
                    {
                        var lNewToggleButtonElement1 = new RadToggleButtonElement
                        {
                            Text = lcntr.ToString(),
                            Tag = lcntr - 1
                        };
                        lNewToggleButtonElement1.Click += BtnPageClick;
                        sStripPageNumbers.Items.Add(lNewToggleButtonElement1);
                        // The first page starts toggled on, so DoEditClient can read the active
                        // page before any page button is clicked.
                        if (lcntr == 1)
                        {
                            lNewToggleButtonElement1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                        }
                    }
                }

                PopulateGrid(_mSearchResults);
            }
            else
            {
                // Only the data is cleared. Columns from the previous PopulateGrid stay in place.
                gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// Changes the items in place, adding " [Inactive]" to the Description of each inactive
        /// state so the grid shows its status.
        /// </summary>
        private void DoDatasetUpdate(StateSearchItem[] pSearchData)
        {
            foreach (var loPso in pSearchData)
            {
                if (!loPso.IsActive)
                {
                    loPso.Description = loPso.Description + " [Inactive]";
                }
            }
        }

        /// <summary>
        /// Loads the page stored in the clicked button's Tag. It uses the saved search criteria,
        /// not the current filter controls.
        /// </summary>
        void BtnPageClick(object sender, EventArgs e)
        {
            if (sender is RadToggleButtonElement lBtn)
            {
                var lActPage = (int) lBtn.Tag;
                // The cast holds because DoSearch adds only toggle buttons to this strip. The
                // clicked button is left in the state its own click gave it.
                foreach (RadToggleButtonElement btn in sStripPageNumbers.Items)
                {
                    var lCurrentPage = (int) btn.Tag;
                    if (lActPage != lCurrentPage)
                    {
                        btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                }
                var lWcfApi = new RalsaRex(MbApplication.MUser.UserName,
                    MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, PSClasses.MbGlobals.Mbserveruri);
                _mSearchResults = lWcfApi.SearchState(_mSearchText, _mIncludeInactives, lActPage);

                if (_mSearchResults?.States != null)
                {
                    DoDatasetUpdate(_mSearchResults.States);

                    PopulateGrid(_mSearchResults);
                }
                else
                {
                    gvSearchResults.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Installs a custom message localization provider globally for Telerik message boxes.
        /// </summary>
        private void FrmMaintStateLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
            }
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new PSClasses.MbCustomProvider();

            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdNewState.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdEditState.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
        }

        /// <summary>
        /// Opens the detail form as a modal dialog and disposes it on close. The list is not
        /// re-queried, so a new state appears only after the next search.
        /// </summary>
        void CmdNewDataClick(object sender, EventArgs e)
        {
            using (var lFrm = new FrmMaintStateDetail())
            {
                lFrm.ShowDialog();
            }
        }

        void CmdEditDataClick(object sender, EventArgs e)
        {
            // Uses only the first selected row. If that row is not bound to a StateSearchItem,
            // nothing happens.
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                if (gvSearchResults.SelectedRows[0].DataBoundItem is StateSearchItem lItem)
                {
                    DoEditClient(lItem);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a item to edit.", "Select A Row", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Deactivates the selected state through the maintenance API, then updates the cached
        /// results locally rather than querying again.
        /// </summary>
        void CmdDeleteDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                if (gvSearchResults.SelectedRows[0].DataBoundItem is StateSearchItem lItem)
                {
                    var lWcfApi = new MbMaintenance(MbApplication.MUser.UserName,
                        MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId,
                        PSClasses.MbGlobals.Mbserveruri);
                    // The local item changes only when the service returns Success. Any other code
                    // shows the failure message.
                    if (lWcfApi.UpdateStateActiveFlag(lItem.StateId, false) == ProcessOrganizerErrorCode.Success)
                    {
                        lItem.IsActive = false;
                        // The suffix check keeps the text from gaining two markers. When it is
                        // already present, the grid is not rebound.
                        if (!lItem.Description.Contains("[Inactive]"))
                        {
                            lItem.Description = lItem.Description + " [Inactive]";
                            // When inactive states are shown, the item stays in the list and the
                            // rebind shows its new suffix.
                            if (chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                            {
                                PopulateGrid(_mSearchResults);
                            }
                            else
                            {
                                // Otherwise the item is dropped by StateId. For example, States
                                // with ids 3, 7 and 9 become 3 and 9 after id 7 is deactivated,
                                // while the page buttons stay unchanged.
                                var lstSearchItem = new System.Collections.Generic.List<StateSearchItem>();
                                foreach (var loPso in _mSearchResults.States)
                                {
                                    if (loPso.StateId != lItem.StateId)
                                    {
                                        lstSearchItem.Add(loPso);
                                    }
                                }
                                _mSearchResults.States = lstSearchItem.ToArray();
                                PopulateGrid(_mSearchResults);
                            }
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show($"Unable to deactivate the {_mObjectType}.  Please try again or contact your administrator.",
                            "Deactivate " + _mObjectType + " Failed", MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show($"Unable to identify the {_mObjectType}.  Please reselect the {_mObjectType} and try again.  If this problem persists, please contact the administrator.",
                        _mObjectType + " Not Found", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a " + _mObjectType + " to deactivate.",
                "Select A " + _mObjectType, MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        void CmdCloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            DialogResult = DialogResult.OK;
        }

        void GvSearchResultsCellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Rows without a bound StateSearchItem, or with StateId 0 or less, open nothing.
            if (e.Row.DataBoundItem is StateSearchItem lItem && lItem.StateId > 0)
            {
                DoEditClient(lItem);
            }
        }

        /// <summary>
        /// Opens the detail dialog for one state, then re-queries the active page and selects that
        /// state again.
        /// </summary>
        private void DoEditClient(StateSearchItem lItem)
        {
            using (var lfrmuser = new FrmMaintStateDetail())
            {
                // A false result from LoadRecord shows a timeout message and returns before the
                // dialog or any refresh.
                if (lfrmuser.LoadRecord(lItem.StateId) == false)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A network timeout occurred.  Please try again.", "Network Timeout",
                        MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                lfrmuser.ShowDialog();
            }

            var lActPage = 0;
            // Finds the zero-based page of the toggled button. It stays 0 when the strip has no
            // buttons.
            foreach (RadToggleButtonElement loTbe in sStripPageNumbers.Items)
            {
                var lRowCntr = (int)loTbe.Tag;
                if (loTbe.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    lActPage = lRowCntr;
                    break;
                }
            }
            var lWcfApi = new RalsaRex(MbApplication.MUser.UserName,
                MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, PSClasses.MbGlobals.Mbserveruri);
            _mSearchResults = lWcfApi.SearchState(_mSearchText, _mIncludeInactives, lActPage);

            // The page buttons are not rebuilt here, so the page count from the last DoSearch
            // stays on screen.
            if (_mSearchResults?.States != null)
            {
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.States);
                }

                PopulateGrid(_mSearchResults);
                gvSearchResults.ClearSelection();
                // Matches on StateId because the rebinding loaded new items. If the state is no
                // longer on this page, no row is selected.
                foreach (var lvRow in gvSearchResults.Rows)
                {
                    if (lvRow.DataBoundItem is StateSearchItem lTo && lTo.StateId == lItem.StateId)
                    {
                        gvSearchResults.CurrentRow = lvRow;
                        lvRow.IsSelected = true;
                        break;
                    }
                }
            }
            else
            {
                gvSearchResults.DataSource = null;
            }
        }

        private void FrmMaintStateListShown(object sender, EventArgs e)
        {
            // The form is visible by Shown, so the focus request reaches the search box.
            txtSearchCriteria.Focus();
        }
    }
}
