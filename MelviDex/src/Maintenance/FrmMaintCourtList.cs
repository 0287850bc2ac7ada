/*
 * A WinForms list for searching, maintaining and picking courts. The search text, state drop-down
 * and inactive check box feed DoSearch, which calls the RalsaRex client, stores the reply in
 * _mSearchResults, tags inactive names and rebinds the grid through PopulateGrid. That one result
 * object is shared: deactivation, sorting and the refresh after an edit all replace or change its
 * Courts array and rebind again. Load must finish first, because it fills _mStates, which both the
 * drop-down and the grid's State column read. When AutoPopulate is set, Load runs a search and
 * either offers to create a court or shows the Select and Close panel; callers read CourtId,
 * CourtCode and CourtName after an OK DialogResult.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    /// <summary>
    /// This form provides the court selection list
    /// </summary>
    public partial class FrmMaintCourtList : RenneTro.ProcessOrganizer.QuataVo
    {
        #region Internal variables
        /// <summary>
        /// Trimmed search text from the last DoSearch, or null when the box was blank, kept so
        /// DoEditClient can repeat the same query.
        /// </summary>
        private string _mSearchText;
        /// <summary>
        /// Captured when DoSearch runs, not read live; DoEditClient reuses it, while
        /// CmdDeleteDataClick reads the check box directly instead.
        /// </summary>
        private bool _mIncludeInactives;
        /// <summary>
        /// The grid is bound to this object's Courts array, so any code that replaces Courts must
        /// call PopulateGrid afterwards to show the change.
        /// </summary>
        private CourtSearchResults _mSearchResults;

        /// <summary>
        /// Filled in Load; PopulateGrid calls OrderBy on it, so it must be set before any grid
        /// population happens.
        /// </summary>
        private System.Collections.Generic.List<StateItem> _mStates;
        #endregion

        #region Public properties
        /// <summary>
        /// Sets the search value for the form.
        /// </summary>
        public string SearchText { private get; set; }

        /// <summary>
        /// If this is set to true, the form will automatically populate the grid.  The SearchText property should be set for this to be succesful.
        /// </summary>
        public bool AutoPopulate { private get; set; }

        /// <summary>
        /// The CourtId of the selected entry.  Only populeted if SelectionMode on the grid is Single and the user selects a record.
        /// </summary>
        public int? CourtId { get; private set; }

        /// <summary>
        /// The Court Name of the selected entry.  Only populeted if SelectionMode on the grid is Single and the user selects a record.
        /// </summary>
        public string CourtName { get; private set; }

        /// <summary>
        /// The Court Code of the selected entry.  Only populeted if SelectionMode on the grid is Single and the user selects a record.
        /// </summary>
        public string CourtCode { get; private set; }

        #endregion

        #region Public functions
        /// <summary>
        /// FrmMaintCourtList Initialization routine.
        /// </summary>
        public FrmMaintCourtList()
        {
            // AutoPopulate starts false here, so Load hides the Select and Close panel unless a
            // caller sets it before showing the form.
            InitializeComponent();
            AutoPopulate = false;
            // set some user-friendly help texts to indicate the shortcuts
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            // Replaces the designer tooltip with the shortcut text, so each toolbar button's
            // tooltip shows only its key combination.
            cmdClose.ToolTipText = "Ctrl-q";
            cmdNewCourt.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdNewCourt.ToolTipText = "Ctrl-n";
            cmdEditCourt.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEditCourt.ToolTipText = "Ctrl-e";
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
            cmdDeleteRecord.ToolTipText = "Ctrl-d";
        }
        #endregion

        #region Private functions

        /// <summary>
        /// Routine to populate the data grid on the form with the search results.
        /// </summary>
        /// <param name="lstSr">The SearchResults object from the WCF client.</param>
        private void PopulateGrid(CourtSearchResults lstSr)
        {
            // Columns are built by hand on every call, so only Court, Code and State are shown
            // whatever fields the items carry.
            gvSearchResults.AutoGenerateColumns = false;
            // Clearing the columns first keeps repeated calls from sorting, deleting or editing
            // from stacking duplicate columns.
            gvSearchResults.Columns.Clear();
            gvSearchResults.DataSource = null; // wipe out just in case.
            // Binds straight to the array, so item changes such as an appended inactive tag appear
            // once this method runs again.
            gvSearchResults.DataSource = lstSr.Courts;

            var col1 = new GridViewTextBoxColumn
            {
                Name = "Name",
                HeaderText = "Court",
                FieldName = "Name",
                MaxLength = 150,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 480
            };
            gvSearchResults.MasterTemplate.Columns.Add(col1);

            var col2 = new GridViewTextBoxColumn
            {
                Name = "CourtCode",
                HeaderText = "Code",
                FieldName = "CourtCode",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 180
            };
            gvSearchResults.MasterTemplate.Columns.Add(col2);

            // Shows StateName for each row's StateId by looking it up in _mStates; the column Name
            // "State" is the value SortChanged checks for.
            var cmbCourtType = new GridViewComboBoxColumn
            {
                Name = "State",
                HeaderText = "State",
                DataSource = _mStates.OrderBy(s => s.StateName),
                ValueMember = "StateId",
                DisplayMember = "StateName",
                FieldName = "StateId",
                Width = 120
            };

            gvSearchResults.Columns.Add(cmbCourtType);
        }
        #endregion

        #region Form events
        /// <summary>
        /// Handler for the Search button click
        /// </summary>
        private void BtnSearchClick(object sender, EventArgs e)
        {
            // The Search button is also the form's AcceptButton, so pressing Enter runs the same
            // search.
            DoSearch();
        }

        private void DoSearch()
        {
            int? lStateId = null;
            // Blank or whitespace-only input is sent as null rather than as an empty string;
            // otherwise the trimmed text is used.
            _mSearchText = txtSearchCriteria.Text.Trim().Length == 0 ? null : txtSearchCriteria.Text.Trim();
            _mIncludeInactives = (chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);

            // Index -1 means no state is chosen, so the state filter stays null; the cast assumes
            // SelectedValue is the int StateId set up in Load.
            if (ddlStateList.SelectedIndex != -1)
            {
                lStateId = (int)ddlStateList.SelectedValue;
            }

            // A new client is built for each search from the current user's credentials and the
            // global server address.
            var lBwf = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            // SearchCourtAll takes no page number, unlike the SearchCourt call DoEditClient uses
            // to refresh.
            _mSearchResults = lBwf.SearchCourtAll(_mSearchText, lStateId, _mIncludeInactives);
            // A null reply or null Courts array leaves the grid without a data source instead of
            // throwing.
            if (_mSearchResults?.Courts != null)
            {
                // Inactive tags are added only when inactives were requested, since that is the
                // only case in which this code asks for them.
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.Courts);
                }
                PopulateGrid(_mSearchResults);
            }
            else
            {
                gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// Changes the items in place: each court whose IsActive is false gets " [Inactive]"
        /// appended to its Name, so the grid marks it without an extra column.
        /// </summary>
        private void DoDatasetUpdate(CourtSearchItem[] pSearchData)
        {
            foreach (CourtSearchItem cSearchItem in pSearchData.Where(s => s.IsActive == false))
            {
                cSearchItem.Name += " [Inactive]";
            }
        }

        /// <summary>
        /// Basic event handler for the pageclick event.
        /// </summary>
        private void BtnPageClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event Handler for the Form Load.
        /// </summary>
        private void FrmMaintCourtLoad(object sender, EventArgs e)
        {
            // Without a logged-in user the form closes before any server call, since every client
            // here needs that user's credentials.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            // Installs the custom message localization provider before any RadMessageBox below can
            // be shown.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            try
            {
                var lBwf = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                // The state list must load first; if it throws, the catch block below cancels the
                // form and both the auto-populate step and the shortcut set-up are skipped.
                _mStates = lBwf.ListStates();

                ddlStateList.DisplayMember = "StateName";
                ddlStateList.ValueMember = "StateId";
                ddlStateList.DataSource = _mStates.OrderBy(s => s.StateName);

                if (MbApplication.MSecurityClient != null)
                {
                    if (MbApplication.MSecurityClient.OperatingStateId != null)
                    {
                        // Preselects the security client's operating state when it has one.
                        // SingleOrDefault throws if two items share that StateId, and the catch
                        // block then shows the connection error.
                        var lItem = ddlStateList.Items.SingleOrDefault(s => (int)s.Value == MbApplication.MSecurityClient.OperatingStateId.Value);
                        if (lItem != null)
                        {
                            ddlStateList.SelectedIndex = lItem.RowIndex;
                        }
                    }
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                const string lCaption = "STATES";
                RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.", lCaption, MessageBoxButtons.OK, RadMessageIcon.Error);
                // The dialog result is set to Cancel so a caller showing this form modally sees a
                // failed load.
                DialogResult = DialogResult.Cancel;
                return;
            }

            // Reset the shortcuts. 
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdNewCourt.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdEditCourt.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));

            // In auto-populate mode the caller's SearchText is placed in the box and searched at
            // once.
            if (AutoPopulate)
            {
                txtSearchCriteria.Text = SearchText;
                DoSearch();
                // With no matches, the detail form opens with the searched name filled in so a new
                // court can be created; an OK there copies its Id, Code and Name and closes this
                // form with OK too.
                if (_mSearchResults == null || _mSearchResults.TotalRecords == 0)
                {
                    using (var lFrm = new FrmMaintCourtDetail())
                    {
                        lFrm.CourtName = SearchText;
                        if (lFrm.ShowDialog() == DialogResult.OK)
                        {
                            CourtId = lFrm.CourtId;
                            CourtCode = lFrm.CourtCode;
                            CourtName = lFrm.CourtName;
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                }
                else
                {
                    // The Select and Close panel is shown only in auto-populate mode when results
                    // exist, that is, when this form is used as a picker.
                    pnlSelectAndClose.Visible = true;
                }
            }
            else
            {
                pnlSelectAndClose.Visible = false;
            }
        }
        #endregion

        #region Toolstrip Button events
        /// <summary>
        /// This routine opens up to the new record window.
        /// </summary>
        private void CmdNewDataClick(object sender, EventArgs e)
        {
            // Opens the detail form for a new court; the grid is not searched again afterwards, so
            // a new court shows only after the next search.
            using (var lFrm = new FrmMaintCourtDetail())
            {
                lFrm.ShowDialog();
            }
        }

        /// <summary>
        /// This routine opens up the selected record in the edit window.
        /// </summary>
        private void CmdEditDataClick(object sender, EventArgs e)
        {
            // Only the first selected row is edited; rows that are not CourtSearchItem objects are
            // silently ignored.
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var obj = gvSearchResults.SelectedRows[0].DataBoundItem as CourtSearchItem;
                if (obj != null)
                {
                    DoEditClient(obj);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a item to edit.", "Select A Row", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// This routine sets the selected record to inactive.  The records is not deleted from the system.
        /// </summary>
        private void CmdDeleteDataClick(object sender, EventArgs e)
        {

            // Deactivation marks the court inactive on the server; the record is not deleted.
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var lItem = gvSearchResults.SelectedRows[0].DataBoundItem as CourtSearchItem;
                if (lItem != null)
                {
                    var lBwf = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                    // Only a result of Ok changes the local item; any other code shows the failure
                    // message and leaves the grid as it was.
                    if (lBwf.UpdateCourtActiveFlag(lItem.CourtId, false) == ProcessOrganizerErrorCode.Ok)
                    {
                        lItem.IsActive = false;
                        // A name that is already tagged keeps the tag from being added twice, and
                        // in that case the grid is not rebuilt.
                        if (lItem.Name.Contains("[Inactive]") == false)
                        {
                            lItem.Name = lItem.Name + " [Inactive]";
                            // Reads the check box live, so its current state decides this, not the
                            // value captured at the last search.
                            if (chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                            {
                                // We are showing inactives; there is no need to remove it from  the grid.
                                PopulateGrid(_mSearchResults);
                            }
                            else
                            {
                                // Rebuilds Courts without the deactivated court, matching on
                                // CourtId; for example, three courts minus CourtId 7 leaves two
                                // rows.
                                var lstI = new System.Collections.Generic.List<CourtSearchItem>();
                                foreach (var cI in _mSearchResults.Courts)
                                {
                                    if (cI.CourtId != lItem.CourtId)
                                    {
                                        lstI.Add(cI);
                                    }
                                }
                                _mSearchResults.Courts = lstI.ToArray();
                                PopulateGrid(_mSearchResults);
                            }
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Unable to deactivate the court.  Please try again or contact your administrator.",
                            "Deactivate Court Failed", MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Unable to identify the court.  Please reselect the court and try again.  If this problem persists, please contact the administrator."
                            , "Court Not Found", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a court to deactivate.", "Select A Court", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// This routine closes the form
        /// </summary>
        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Only the dialog result is set here; setting it is what closes a form shown with
            // ShowDialog.
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Grid View events
        /// <summary>
        /// This routine handles the grid view double click event and opens the record in the edit window.
        /// </summary>
        private void GvSearchResultsCellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            var obj = e.Row.DataBoundItem as CourtSearchItem;
            // Requires a positive CourtId, so double clicks on header or other non-data rows open
            // nothing.
            if (obj != null && obj.CourtId > 0)
            {
                DoEditClient(obj);
            }
        }

        private void DoEditClient(CourtSearchItem pItem)
        {
            using (var lFrm = new FrmMaintCourtDetail())
            {
                // If the court cannot be loaded, the message is shown and the grid is not
                // refreshed.
                if (lFrm.LoadCourt(pItem.CourtId) == false)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A network timeout occurred.  Please try again.", "Network Timeout", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                lFrm.ShowDialog();
            }

            // The current page is taken from the first toggle button in the status strip that is
            // On, read from its Tag, and stays 0 if none is on. Every item in that strip must be a
            // RadToggleButtonElement with an int Tag, or the loop throws.
            var lPage = 0;
            foreach (RadToggleButtonElement b in sStripPageNumbers.Items)
            {
                var lpg = (int)b.Tag;
                if (b.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    lPage = lpg;
                    break;
                }
            }

            int? lStateId = null;
            if (ddlStateList.SelectedIndex >= 0)
            {
                lStateId = (int)ddlStateList.SelectedValue;
            }
            var lBwf = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            // Refreshes using the text and inactive flag from the last DoSearch but the state
            // currently in the drop-down, through the paged SearchCourt call.
            _mSearchResults = lBwf.SearchCourt(_mSearchText, lStateId, _mIncludeInactives, lPage);

            if (_mSearchResults?.Courts != null)
            {
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.Courts);
                }
                PopulateGrid(_mSearchResults);
                // Clears the selection and reselects the edited court by CourtId so it stays
                // highlighted after the rebind; if it has dropped out of the results, nothing is
                // selected.
                gvSearchResults.ClearSelection();
                foreach (var lRow in gvSearchResults.Rows)
                {
                    var obj = lRow.DataBoundItem as CourtSearchItem;
                    if (obj != null && obj.CourtId == pItem.CourtId)
                    {
                        gvSearchResults.CurrentRow = lRow;
                        lRow.IsSelected = true;
                        break;
                    }
                }
            }
            else
            {
                gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// This routineon the Form Shown event sets the focus to the search box.
        /// </summary>
        private void FrmMaintCourtListShown(object sender, EventArgs e)
        {
            txtSearchCriteria.Focus();
        }

        private void btnSelectAndClose_Click(object sender, EventArgs e)
        {
            // Uses the grid's current row, not SelectedRows, to decide which court is returned.
            var lRow = gvSearchResults.CurrentRow;
            if (lRow == null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a court and then click Select and Close.", "No Row Selected", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            var obj = lRow.DataBoundItem as CourtSearchItem;
            // A row without a positive CourtId is refused, so a caller never gets OK with an
            // invalid CourtId.
            if (obj != null && obj.CourtId > 0)
            {
                CourtId = obj.CourtId;
                CourtCode = obj.CourtCode;
                CourtName = obj.Name;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Invalid court selected.  Please select a court and then click Select and Close.", "Invalid Court Row Selected", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Sorting reorders the underlying array in ascending order and rebinds, which also
        /// rebuilds the columns. PropertyName matches the column Name values set in PopulateGrid.
        /// </summary>
        private void gvSearchResults_SortChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.PropertyName.Equals("CourtCode"))
            {
                _mSearchResults.Courts = _mSearchResults.Courts.OrderBy(s => s.CourtCode).ToArray();
            }
            if (e.PropertyName.Equals("Name"))
            {
                _mSearchResults.Courts = _mSearchResults.Courts.OrderBy(s => s.Name).ToArray();
            }

            if (e.PropertyName.Equals("State"))
            {
                // The State column sorts by numeric StateId, not by the state name it displays;
                // StateId 3 comes before 12 whatever their names are.
                _mSearchResults.Courts = _mSearchResults.Courts.OrderBy(s => s.StateId).ToArray();
            }


            // Runs even when the property matches no branch, so the grid is always rebound after a
            // sort change.
            PopulateGrid(_mSearchResults);
        }
        #endregion
    }
}
