/*
 * Lists work order attributes from a paged server search and lets the user create, edit or
 * deactivate them. DoSearch saves the filter text and inactive flag into fields, fetches page 0,
 * builds one toggle button per page in the status strip and binds the grid through PopulateGrid.
 * Page clicks and the refresh after an edit reuse those saved filters with another page index, and
 * the current page is known only from which status strip toggle is On. The last result set stays
 * in _mSearchResults so deactivation can update or trim it locally, and inactive items are marked
 * by appending " [Inactive]" to their Name.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintWorkOrderAttributeList : QuataVo
    {
        /// <summary>
        /// Inserted into the deactivation prompts and error messages.
        /// </summary>
        private readonly string _mObjectType = "Work Order Attribute";
        /// <summary>
        /// Filter from the last DoSearch, reused by page clicks and edit refreshes so they keep
        /// querying the same text even if the box has changed since; null when the box was blank or
        /// whitespace.
        /// </summary>
        private string _mSearchText;
        private bool _mIncludeInactives = false;

        /// <summary>
        /// Latest page of results; the grid binds to its WorkOrderAttributes array, and
        /// deactivation changes its items or replaces that array.
        /// </summary>
        private WorkOrderAttributeSearchResults _mSearchResults;

        /// <summary>
        /// Adds Ctrl+Q, N, E and D shortcuts to the four commands and replaces the designer
        /// tooltips with the key hint.
        /// </summary>
        public FrmMaintWorkOrderAttributeList()
        {
            InitializeComponent();
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, new Keys[] { Keys.Q }));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdNewRecord.Shortcuts.Add(new RadShortcut(Keys.Control, new Keys[] { Keys.N }));
            cmdNewRecord.ToolTipText = "Ctrl-n";
            cmdEditRecord.Shortcuts.Add(new RadShortcut(Keys.Control, new Keys[] { Keys.E }));
            cmdEditRecord.ToolTipText = "Ctrl-e";
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, new Keys[] { Keys.D }));
            cmdDeleteRecord.ToolTipText = "Ctrl-d";
        }

        /// <summary>
        /// Clearing the columns and DataSource first means repeated calls rebind from scratch,
        /// including when the same array instance is passed again after a deactivation; only the
        /// two columns defined here are shown.
        /// </summary>
        private void PopulateGrid(WorkOrderAttributeSearchResults lstSr)
        {
            gvSearchResults.AutoGenerateColumns = false;

            //this will ensure we don't get duplicated columns.
            gvSearchResults.Columns.Clear();

            gvSearchResults.DataSource = null;
            gvSearchResults.DataSource = lstSr.WorkOrderAttributes;

            // Code column, 80 wide with a 150 character limit, followed by a 250 wide Name column
            // limited to 50.
            GridViewDataColumn gdc = new GridViewTextBoxColumn
            {
                Name = "Code",
                HeaderText = "Code",
                FieldName = "Code",
                MaxLength = 150,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 80 
            };
            gvSearchResults.MasterTemplate.Columns.Add(gdc);

            gdc = new GridViewTextBoxColumn
            {
                Name = "Name",
                HeaderText = "Name",
                FieldName = "Name",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 250
            };
            gvSearchResults.MasterTemplate.Columns.Add(gdc);
        }
        private void BtnSearchClick(object sender, EventArgs e)
        {
            DoSearch();
        }
        private void DoSearch()
        {
            // Whitespace-only input becomes null rather than an empty string; page index 0
            // requests the first page.
            _mSearchText = txtSearchCriteria.Text.Trim().Length == 0 ? null : txtSearchCriteria.Text.Trim();
            _mIncludeInactives = chkInactive.ToggleState== ToggleState.On;

            RalsaRex wcf = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mSearchResults = wcf.SearchWorkOrderAttributes(_mSearchText,_mIncludeInactives, 0);

            // Old page buttons are removed before the new result is checked, so an empty result
            // also leaves no page buttons.
            sStripPageNumbers.Items.Clear();
            if (_mSearchResults?.WorkOrderAttributes != null)
            {
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.WorkOrderAttributes);
                }

                // For example TotalRecords 45 and MaxRecords 20 give 45 / 20 = 2.25, rounded up to
                // 3 pages, shown as buttons "1", "2", "3" with Tags 0, 1, 2.
                int pageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(_mSearchResults.TotalRecords) / Convert.ToDouble(_mSearchResults.MaxRecords)));
                // With a single page no buttons are added, so DoEditClient finds no toggle and
                // refreshes page 0.
                if (pageCount > 1)
                {
                    for (int idx = 1; idx <= pageCount; idx++)
                    {
                        RadToggleButtonElement rdoPage = new RadToggleButtonElement
                        {
                            Text = idx.ToString(),
                            Tag = (idx - 1)
                        };
                        rdoPage.Click += BtnPageClick;
                        sStripPageNumbers.Items.Add(rdoPage);

                        // The first button starts On because page 0 is the one just fetched.
                        if (idx == 1)
                        {
                            rdoPage.ToggleState = ToggleState.On;
                        }
                    }
                }
                PopulateGrid(_mSearchResults);
                return;
            }

            gvSearchResults.DataSource = null;
        }

        /// <summary>
        /// Marks inactive items by editing the array's objects in place, so the grid shows the
        /// marker once it is bound to that array.
        /// </summary>
        private void DoDatasetUpdate(WorkOrderAttributeSearchItem[] pSearchData)
        {
            // get the inactive records
            foreach (var itm in pSearchData.Where(s=>!s.IsActive))
            {
                itm.Name += " [Inactive]";
            }
        }
        /// <summary>
        /// Each page button's Tag holds its zero-based page index; every other button is switched
        /// Off, then that page is fetched with the saved filters and inactive items are marked
        /// before binding.
        /// </summary>
        private void BtnPageClick(object sender, EventArgs e)
        {
            if (sender is RadToggleButtonElement rdoPage)
            {
                int selPage = (int)rdoPage.Tag;

                // Casts every strip item to RadToggleButtonElement; DoSearch adds nothing else to
                // the strip.
                foreach (RadToggleButtonElement rdo in sStripPageNumbers.Items)
                {
                    int page = (int)rdo.Tag;

                    if (selPage != page)
                    {
                        rdo.ToggleState = ToggleState.Off;
                    }
                }

                RalsaRex wcf = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                _mSearchResults = wcf.SearchWorkOrderAttributes(_mSearchText, _mIncludeInactives, selPage);

                if (_mSearchResults?.WorkOrderAttributes != null)
                {
                    DoDatasetUpdate(_mSearchResults.WorkOrderAttributes);
                    PopulateGrid(_mSearchResults);
                    return;
                }
                gvSearchResults.DataSource = null;
            }
        }
        private void FrmMaintWorkOrderAttributeListLoad(object sender, EventArgs e)
        {
            // Without a logged-in user the form is closed, since every server call here reads the
            // user's credentials.
            if (MbApplication.MUser == null)
            {
                Close();
            }
            // Installs a custom provider for the localized strings used by Telerik message boxes.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, new Keys[] { Keys.Q }));
            cmdNewRecord.Shortcuts.Add(new RadShortcut(Keys.Control, new Keys[] { Keys.N }));
            cmdEditRecord.Shortcuts.Add(new RadShortcut(Keys.Control, new Keys[] { Keys.E }));
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, new Keys[] { Keys.D }));
        }
        #region Server Actions

        /// <summary>
        /// Opens the detail form modally for a new record; the grid is not refreshed, so the new
        /// item shows up after the next search.
        /// </summary>
        private void CmdNewDataClick(object sender, EventArgs e)
        {
            using (var frm = new FrmMaintWorkOrderAttributeDetail())
            {
                frm.ShowDialog();
            }
        }
        private void CmdEditDataClick(object sender, EventArgs e)
        {
            // Only the first selected row is used.
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var rowSelected = gvSearchResults.SelectedRows[0].DataBoundItem as WorkOrderAttributeSearchItem;
                if (rowSelected != null)
                {
                    DoEditClient(rowSelected);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a item to edit.", "Select A Row", MessageBoxButtons.OK, RadMessageIcon.Info); 
            }

        }
        /// <summary>
        /// Sets the selected attribute inactive on the server by AttributeId and, on Complete,
        /// updates the local copy instead of searching again; any other status leaves the item
        /// unchanged and shows a failure message.
        /// </summary>
        private void CmdDeleteDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var rowSelected = gvSearchResults.SelectedRows[0].DataBoundItem as WorkOrderAttributeSearchItem;
                if (rowSelected != null)
                {
                    MbMaintenance wcf = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                    var eStatus = wcf.UpdateWorkOrderAddtributesActiveFlag(rowSelected.AttributeId, false);
                    if (eStatus == ProcessOrganizerErrorCode.Complete)
                    {
                        rowSelected.IsActive = false;
                        // An already marked name is skipped, so the marker is never doubled and
                        // the grid is not redrawn.
                        if (!rowSelected.Name.Contains("[Inactive]"))
                        {
                            rowSelected.Name += " [Inactive]";
                            if (chkInactive.ToggleState == ToggleState.On)
                            {
                                // With inactives included the item stays in the list and is
                                // redrawn with its new marker.
                                PopulateGrid(_mSearchResults);
                            }
                            else
                            {
                                // if we are not including the inactive in the list, we want to remove it from the list.
                                var lItem = new System.Collections.Generic.List<WorkOrderAttributeSearchItem>();

                                // Builds a copy of the array without the deactivated AttributeId;
                                // page counts and buttons are left as they were.
                                foreach (var itm in _mSearchResults.WorkOrderAttributes)
                                {
                                    if (itm.AttributeId != rowSelected.AttributeId)
                                    {
                                        lItem.Add(itm);
                                    }
                                }

                                _mSearchResults.WorkOrderAttributes = lItem.ToArray();
                                PopulateGrid(_mSearchResults);
                            }
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show($"Unable to deactivate the {_mObjectType}.  Please try again or contact your administrator.", $"Deactivate {_mObjectType} Failed", MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show($"Unable to identify the {_mObjectType}.  Please reselect the {_mObjectType} and try again.  If this problem persists, please contact the administrator.", $"{_mObjectType} Not Found", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show($"Please select a {_mObjectType} to deactivate.", $"Select A {_mObjectType}", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }
        #endregion

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown as a modal dialog.
            DialogResult = DialogResult.OK;
        }

        private void GvSearchResultsCellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            var rowSelected = e.Row.DataBoundItem as WorkOrderAttributeSearchItem;
            // The null-conditional comparison is false for a row without a bound item, so only
            // rows with a positive AttributeId open the editor.
            if (rowSelected?.AttributeId > 0)
            {
                DoEditClient(rowSelected);
            }
        }
        /// <summary>
        /// Opens the detail form for the item; if LoadRecord fails, a timeout message is shown and
        /// the list is left untouched. After the dialog closes, the page whose toggle is On is
        /// fetched again, or page 0 if none is On, then rebound and the edited item reselected by
        /// AttributeId.
        /// </summary>
        private void DoEditClient(WorkOrderAttributeSearchItem lItem)
        {
            using (var frm = new FrmMaintWorkOrderAttributeDetail())
            {
                if (!frm.LoadRecord(lItem.AttributeId))
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A network timeout occurred.  Please try again.", "Network Timeout", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                frm.ShowDialog();
            }

            // refresh the page that we are on.
            int currentPage = 0;
            foreach (RadToggleButtonElement itm in sStripPageNumbers.Items)
            {
                int page = (int)itm.Tag;
                if (itm.ToggleState == ToggleState.On)
                {
                    currentPage = page;
                    break;
                }
            }

            RalsaRex wcf = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mSearchResults = wcf.SearchWorkOrderAttributes(_mSearchText, _mIncludeInactives, currentPage);

            if (_mSearchResults?.WorkOrderAttributes != null)
            {
                // Matches DoSearch: inactive items are marked only when inactives were requested.
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.WorkOrderAttributes);
                }
                PopulateGrid(_mSearchResults);

                // try to find the item we had edited and select it in the grid.
                gvSearchResults.ClearSelection();
                // If the edited item is no longer on this page, nothing is selected.
                foreach (var itm in gvSearchResults.Rows)
                {
                    var cr = itm.DataBoundItem as WorkOrderAttributeSearchItem;
                    if (cr != null && cr.AttributeId == lItem.AttributeId)
                    {
                        gvSearchResults.CurrentRow = itm;
                        itm.IsSelected = true;
                        break;
                    }
                }
            }
            else
            {
                gvSearchResults.DataSource = null;
            }
        }

        private void FrmMaintWorkOrderAttributeListShown(object sender, EventArgs e)
        {
            // Puts the cursor in the search box so typing and Enter, which triggers btnSearch as
            // the accept button, run a search straight away.
            txtSearchCriteria.Focus();
        }

    }
}
