/*
 * Shows the document types fetched from the server in a grid and lets the user add, edit or
 * deactivate them through the command bar, shortcuts and double-click. DoSearch fetches the list,
 * drops or tags inactive entries according to the Inactive checkbox, and hands the result to
 * PopulateGrid, which rebuilds the columns and binds the rows. _mSearchResults holds the list last
 * bound, and deactivation edits it in place instead of fetching again. Add and edit open
 * FrmMaintDocumentTypeDetail as a modal dialog and then reload the list from the server.
 */
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.Localization;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizer;

using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
namespace MelviDex.Maintenance
{
    /// <summary>
    ///     The Form for maintaining the list of Document Types.
    /// </summary>
    public partial class FrmMaintDocumentTypeList : QuataVo
    {
        #region Fields

        /// <summary>
        /// Snapshot of the Inactive checkbox taken by DoSearch; DoEditClient reuses it instead of
        /// reading the checkbox again.
        /// </summary>
        private bool _mIncludeInactives;
        /// <summary>
        /// List last passed to PopulateGrid, or null when the server returned nothing;
        /// CmdDeleteDataClick changes its items and may replace it with a filtered copy.
        /// </summary>
        private List<DocumentTypeItem> _mSearchResults;
        /// <summary>
        /// Checked by the checkbox and dropdown handlers, which return without searching while it
        /// is true.
        /// </summary>
        private readonly bool _mFormLoading;
        /// <summary>
        /// Inserted into the message box texts of the delete handler.
        /// </summary>
        readonly string _mObjectType = "Document Type";
        #endregion

        #region - Construction -

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmMaintDocumentTypeList"/> class.
        /// </summary>
        public FrmMaintDocumentTypeList()
        {
            // The buttons exist only after InitializeComponent, so the shortcut and tooltip setup
            // has to come after it.
            InitializeComponent();
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdNewRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdNewRecord.ToolTipText = "Ctrl-n";
            cmdEditRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEditRecord.ToolTipText = "Ctrl-e";
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
            cmdDeleteRecord.ToolTipText = "Ctrl-d";
        }

        #endregion

        #region - Details -

        /// <summary>
        /// Every call discards all columns and defines them again, so repeated calls during
        /// refreshes never stack duplicate columns.
        /// </summary>
        private void PopulateGrid(List<DocumentTypeItem> lstSr)
        {
            // With auto-generation off, only the five columns added below are shown, whatever
            // properties DocumentTypeItem has.
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();
            gvSearchResults.DataSource = null;
            // The grid is bound to a LINQ ordering rather than the list itself, so rows appear
            // sorted by DocType while _mSearchResults keeps server order.
            gvSearchResults.DataSource = lstSr.OrderBy(s => s.DocType);

            // Bound but hidden and left out of the column chooser, so the value stays on the row
            // without being shown.
            var colActive = new GridViewCheckBoxColumn
                                {
                                    Name = "IsUserEditable",
                                    HeaderText = "Is User Editable",
                                    FieldName = "IsUserEditable",
                                    IsVisible = false,
                                    VisibleInColumnChooser = false
            };
            gvSearchResults.MasterTemplate.Columns.Add(colActive);

            var colEditPage = new GridViewTextBoxColumn
                                  {
                                Name = "DocumentType",
                                HeaderText = "Document Type",
                                FieldName = "DocType",
                                    MaxLength = 255,
                                    TextAlignment = ContentAlignment.BottomLeft,
                                    Width = 250
                            };
            gvSearchResults.MasterTemplate.Columns.Add(colEditPage);

            // MaxLength 1 limits edits in the grid cell to a single character.
            var colViewPage = new GridViewTextBoxColumn
                                  {
                                Name = "ScannerCode",
                                HeaderText = "Scanner Code",
                                FieldName = "ScannerCode",
                                    MaxLength = 1,
                                    TextAlignment = ContentAlignment.BottomLeft,
                                    Width = 100
                            };
            gvSearchResults.MasterTemplate.Columns.Add(colViewPage);

            var colProcessServerBatch = new GridViewCheckBoxColumn
                                            {
                                                Name = "IsProcessServerBatch",
                                                HeaderText = "Include In Process Server Work",
                                                WrapText = true,
                                                FieldName = "IsProcessServerBatch",
                                                Width = 135
                                            };
            gvSearchResults.MasterTemplate.Columns.Add(colProcessServerBatch);

            var colIsClientPortal = new GridViewCheckBoxColumn
                                            {
                                                Name = "IsClientPortal",
                                                HeaderText = "View On Client Portal",
                                                FieldName = "IsClientPortal",
                                                Width = 135
                                            };
            gvSearchResults.MasterTemplate.Columns.Add(colIsClientPortal);

        }

        /// <summary>
        /// Does the search.
        /// </summary>
        private void DoSearch()
        {
            // Read before the fetch so the filter and the tagging below use the same setting.
            _mIncludeInactives = chkInactive.ToggleState == ToggleState.On;

            // Connection built from the logged-in user's credentials and the global server
            // address; it is created again on each search.
            var webConnection = new RalsaRex(MbApplication.MUser.UserName,
                                                       MbApplication.MUser.UserPassword,
                                                       MbApplication.MUser.SecurityClientId
                                                       , MbGlobals.Mbserveruri);

            _mSearchResults = webConnection.ListDocumentTypes();
            // Inactive rows are filtered out here on the client; the server call itself gets no
            // flag.
            if (!_mIncludeInactives && _mSearchResults != null)
                _mSearchResults = _mSearchResults.Where(s => s.IsActive).ToList();
            sStripPageNumbers.Items.Clear();
            if (_mSearchResults != null)
            {
                if (_mIncludeInactives)
                {
                    // Only reached when inactives are shown: their names get the " [Inactive]"
                    // tag. Each search fetches fresh items, so the tag is added once per fetched
                    // item.
                    DoDatasetUpdate(_mSearchResults);
                }
                PopulateGrid(_mSearchResults);
            }
            else
            {
                // A null fetch result unbinds the grid and leaves the old columns in place.
                gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// Changes DocType on the items themselves, so the tag shows in the grid and in any later
        /// code that reads _mSearchResults. For example "Invoice" on an inactive item becomes
        /// "Invoice [Inactive]".
        /// </summary>
        private void DoDatasetUpdate(List<DocumentTypeItem> pSearchData)
        {
            foreach (var rw in pSearchData.Where(s => s.IsActive == false))
            {
                rw.DocType += " [Inactive]";
            }
        }

        /// <summary>
        ///     Handles the Load event of the FrmMaintDocumentTypeListLoad control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void FrmMaintDocumentTypeListLoad(object sender, EventArgs e)
        {
            // Without a logged-in user none of the server calls can be built, so the form closes
            // before any search.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }
            // Replaces the process-wide localization provider for RadMessageBox before this form
            // shows any message.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            DoSearch();
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdNewRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdEditRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
        }

        /// <summary>
        ///     Handles the Click event of the CmdNewDataClick control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CmdNewDataClick(object sender, EventArgs e)
        {
            // The dialog is modal, so the list reloads only after it closes, whether or not a
            // record was saved.
            using (var tf = new FrmMaintDocumentTypeDetail())
            {
                tf.ShowDialog();
            }
            DoSearch();
        }

        /// <summary>
        ///     Handles the Click event of the CmdEditDataClick control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CmdEditDataClick(object sender, EventArgs e)
        {
            // Only the first selected row is used; with nothing selected the user is told to pick
            // one.
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                // A row not bound to a DocumentTypeItem is ignored silently.
                if (gvSearchResults.SelectedRows[0].DataBoundItem is DocumentTypeItem lItem)
                {
                    DoEditClient(lItem);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a item to edit.", "Select A Row",
                                   MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        ///     Handles the Click event of the CmdDeleteDataClick control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CmdDeleteDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                if (gvSearchResults.SelectedRows[0].DataBoundItem is
                    DocumentTypeItem lItem)
                {
                    // Items the server marks as not user editable cannot be deactivated; a message
                    // is shown and nothing changes.
                    if (!lItem.IsUserEditable)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("This document type is not editable.  Please select another and try again.",
                                           "System Document Type",
                                           MessageBoxButtons.OK,
                                           RadMessageIcon.Info);
                    }
                    else
                    {
                        // Deletion is a soft delete: the record's active flag is set to false on
                        // the server, and the local list is only changed when that call reports no
                        // error.
                        var webConnection = new MbMaintenance(MbApplication.MUser.UserName,
                                                              MbApplication.MUser.UserPassword,
                                                              MbApplication.MUser.SecurityClientId
                                                              , MbGlobals.Mbserveruri);
                        ProcessOrganizerErrorCode result =
                            webConnection.UpdateDocumentTypeActiveFlag(lItem.DocumentTypeId,
                                                                       false);
                        if (result == ProcessOrganizerErrorCode.NoErrorencountered)
                        {
                            lItem.IsActive = false;
                            // The contains check keeps the tag from doubling when the name already
                            // carries it.
                            if (!lItem.DocType.Contains("[Inactive]"))
                            {
                                lItem.DocType += " [Inactive]";
                                if (chkInactive.ToggleState == ToggleState.On)
                                {
                                    // With inactives shown, the same list is rebound so the row
                                    // stays, now showing its tagged name.
                                    PopulateGrid(_mSearchResults);

                                }
                                else
                                {
                                    // With inactives hidden, a copy without the deactivated id is
                                    // built so the row disappears; for example a list of ids 3, 5,
                                    // 8 after deactivating 5 becomes 3, 8.
                                    var lNewSearchData = new List<DocumentTypeItem>();
                                    foreach (var rw in _mSearchResults)
                                    {
                                        if (rw.DocumentTypeId != lItem.DocumentTypeId)
                                        {
                                            lNewSearchData.Add(rw);
                                        }
                                    }
                                    _mSearchResults = lNewSearchData;
                                    PopulateGrid(_mSearchResults);
                                }
                            }
                        }
                        else
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            // Any result other than NoErrorencountered ends here, and the local
                            // list and grid stay as they were.
                            RadMessageBox.Show("Unable to deactivate the " + _mObjectType + ".  Please try again or contact your administrator.", "Deactivate " + _mObjectType + " Failed", MessageBoxButtons.OK, RadMessageIcon.Info);
                        }
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Unable to identify the " + _mObjectType + ".  Please reselect the " + _mObjectType + " and try again.  If this problem persists, please contact the administrator.",
                                       _mObjectType + " Not Found",
                                       MessageBoxButtons.OK,
                                       RadMessageIcon.Info);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a " + _mObjectType + " to deactivate.", "Select A " + _mObjectType, MessageBoxButtons.OK,
                                   RadMessageIcon.Info);
            }
        }

        /// <summary>
        ///     Handles the Click event of the CmdCloseClick control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CmdCloseClick(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult ends the dialog.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region - GridView -

        /// <summary>
        ///     Handles the CellDoubleClick event of the gvSearchResults control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="GridViewCellEventArgs" /> instance containing the event data.</param>
        private void GvSearchResultsCellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Rows that are not bound to a DocumentTypeItem are ignored, and an id of zero or less
            // never opens the editor.
            if (e.Row.DataBoundItem is DocumentTypeItem lItem)
            {
                if (lItem.DocumentTypeId > 0)
                {
                    DoEditClient(lItem);
                }
            }
        }

        /// <summary>
        ///     Edits the given document type and refreshes the list.
        /// </summary>
        /// <param name="lItem">The document type to edit.</param>
        private void DoEditClient(DocumentTypeItem lItem)
        {
            // DoEditClient is shared by the Edit button and the grid double-click.
            using (var tf = new FrmMaintDocumentTypeDetail())
            {
                // The record is loaded before the dialog opens; a false result shows the timeout
                // message and returns before any refresh.
                bool loadRecord = tf.LoadRecord(lItem.DocumentTypeId);
                if (!loadRecord)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A network timeout occurred.  Please try again.", "Network Timeout", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                tf.ShowDialog();
            }

            // Repeats the fetch, filter and tagging steps of DoSearch, but uses the stored
            // _mIncludeInactives instead of reading the checkbox again.
            var webConnection = new RalsaRex(MbApplication.MUser.UserName,
                                                       MbApplication.MUser.UserPassword,
                                                       MbApplication.MUser.SecurityClientId
                                                       , MbGlobals.Mbserveruri);
            _mSearchResults = webConnection.ListDocumentTypes();
            if (!_mIncludeInactives && _mSearchResults != null)
                _mSearchResults = _mSearchResults.Where(s => s.IsActive).ToList();
            if (_mSearchResults != null)
            {
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults);
                }
                PopulateGrid(_mSearchResults);

                // After rebinding, the row with the edited id is found and made current so the
                // user stays where they were; the loop stops at the first match.
                gvSearchResults.ClearSelection();
                foreach (GridViewRowInfo rw in gvSearchResults.Rows)
                {
                    if (rw.DataBoundItem is DocumentTypeItem sc)
                    {
                        if (sc.DocumentTypeId == lItem.DocumentTypeId)
                        {
                            gvSearchResults.CurrentRow = rw;
                            rw.IsSelected = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // If the refetch returns null, the grid is unbound and no row is reselected.
                gvSearchResults.DataSource = null;
            }
        }

        #endregion

        #region - UI Events -



        /// <summary>
        /// A change in the dropdown runs a new search unless _mFormLoading is set.
        /// </summary>
        private void DdlLookupTypeSelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (_mFormLoading)
                return;
            DoSearch();
        }

        /// <summary>
        /// Toggling Inactive runs a full server search again, rather than filtering the list
        /// already held.
        /// </summary>
        private void ChkInactiveToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_mFormLoading)
                return;
            DoSearch();
        }
        #endregion

    }
}
