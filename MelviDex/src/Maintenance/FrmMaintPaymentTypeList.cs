/*
 * A Windows Forms screen that lists payment types in a Telerik grid and lets the user add, edit,
 * deactivate and reorder them. DoSearch fetches the full list through a RalsaRex client, drops
 * inactive items unless the Inactive check box is on, tags inactive names and rebinds the grid
 * ordered by SortOrder. Deactivation and sort changes go through the MbMaintenance client created
 * in the constructor. After an edit or reorder the list is fetched again and the affected row is
 * reselected by PaymentTypeId. The cached list _mSearchPaymentResults and the _mIncludeInactives
 * flag are shared by search, edit and deactivate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintPaymentTypeList : QuataVo
    {
        #region declarations

        private IContainer components;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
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
        /// <summary>
        /// Read from the check box only inside DoSearch; DoEditClientPayment reuses it as it
        /// stands, so an edit refresh follows the state seen by the last search.
        /// </summary>
        private bool _mIncludeInactives = false;
        /// <summary>
        /// Items behind the grid rows; the grid binds to an ordered view of these same objects, so
        /// changing an item here shows after PopulateGridPayment rebinds.
        /// </summary>
        private List<PaymentTypeItem> _mSearchPaymentResults;
        private readonly bool _mFormLoading;
        private CommandBarSeparator commandBarSeparator1;
        private RadButton btnSortUp;
        private RadButton btnSortDown;
        private RadLabel radLabel2;
        /// <summary>
        /// Built once with the current user's credentials and kept for the form's lifetime; used
        /// for deactivation and sort order changes.
        /// </summary>
        private readonly MbMaintenance _lMbmaint;
        /// <summary>
        /// Inserted into the message box texts so all prompts name the record kind the same way.
        /// </summary>
        private readonly string _mObjectType = "Payment Type";
        #endregion
        public FrmMaintPaymentTypeList()
        {
            InitializeComponent();

            // instantiate WCF service reference
            _lMbmaint = new MbMaintenance(MbApplication.MUser.UserName,
                MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId,
                MbGlobals.Mbserveruri);

            // Each command gets a Ctrl shortcut, and its tooltip shows that key combination.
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
        /// Rebuilds the grid from scratch on every call: columns are cleared and only the five
        /// defined below are added, because AutoGenerateColumns is off. The source is the list
        /// ordered ascending by SortOrder, so the row order on screen follows SortOrder rather than
        /// list order.
        /// </summary>
        private void PopulateGridPayment(List<PaymentTypeItem> lstSr)
        {
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();
            // Clearing the source first drops the old binding before the new ordered sequence is
            // attached.
            gvSearchResults.DataSource = null;
            gvSearchResults.DataSource = lstSr.OrderBy(s => s.SortOrder);

            var txtGroup = new GridViewTextBoxColumn
            {
                Name = "Group",
                HeaderText = "Group",
                FieldName = "PaymentGroup",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 150
            };
            gvSearchResults.MasterTemplate.Columns.Add(txtGroup);
            var txtCode = new GridViewTextBoxColumn
            {
                Name = "Code",
                HeaderText = "Code",
                FieldName = "PaymentCode",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 90
            };
            gvSearchResults.MasterTemplate.Columns.Add(txtCode);
            var txtPaymentName = new GridViewTextBoxColumn
            {
                Name = "Payment Name",
                HeaderText = "Payment Name",
                FieldName = "PaymentName",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 200
            };
            gvSearchResults.MasterTemplate.Columns.Add(txtPaymentName);
            var txtReferenceLabel = new GridViewTextBoxColumn
            {
                Name = "ReferenceLabel",
                HeaderText = "Reference",
                FieldName = "ReferenceLabel",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 150
            };
            gvSearchResults.MasterTemplate.Columns.Add(txtReferenceLabel);
            var txtReferenceSize = new GridViewTextBoxColumn
            {
                Name = "ReferenceSize",
                HeaderText = "Character Size",
                FieldName = "ReferenceSize",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100
            };
            gvSearchResults.MasterTemplate.Columns.Add(txtReferenceSize);
        }

        /// <summary>
        /// Creates a fresh RalsaRex client on each call and takes the whole list from the service.
        /// A null result clears the grid rather than leaving stale rows.
        /// </summary>
        private void DoSearch()
        {
            // Captured here so DoEditClientPayment can repeat the same filter without reading the
            // check box.
            _mIncludeInactives = chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            // instantiate WCF service reference
            var lMbprocessOrg = new RalsaRex(MbApplication.MUser.UserName,
                MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mSearchPaymentResults = lMbprocessOrg.ListPaymentTypes();
            // With the check box off, only active items stay; for example three items with one
            // inactive give two rows. With it on, ToList gives a new list holding the same item
            // objects.
            _mSearchPaymentResults = _mSearchPaymentResults == null ? null : (!_mIncludeInactives ? _mSearchPaymentResults.Where(s => s.IsActive).ToList() : _mSearchPaymentResults.ToList());
            if (_mSearchPaymentResults != null)
            {
                // Suffixes are added only when inactives are shown, because the filtered list has
                // no inactive items to tag.
                if (_mIncludeInactives) DoDatasetUpdatePayment(_mSearchPaymentResults);
                PopulateGridPayment(_mSearchPaymentResults);
            }
            else
            {
                // clear grid
                gvSearchResults.DataSource = null;
            }
        }
        /// <summary>
        /// Appends " [Inactive]" to the name of each inactive item in place, so the grid's Payment
        /// Name column shows the tag and the cached items carry it.
        /// </summary>
        private void DoDatasetUpdatePayment(List<PaymentTypeItem> pSearchData)
        {
            foreach (var i in pSearchData.Where(s => s.IsActive == false))
            {
                i.PaymentName += " [Inactive]";
            }
        }

        /// <summary>
        /// Sets the Telerik message box localization provider before the first search, so later
        /// RadMessageBox prompts use it.
        /// </summary>
        private void FrmMaintLookupListLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            { Close(); }

            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            //populate list with defaults
            DoSearch();
        }

        /// <summary>
        /// Opens the detail form as a modal dialog for a blank record and searches again afterwards
        /// whatever the dialog result was.
        /// </summary>
        private void CmdNewDataClick(object sender, EventArgs e)
        {
            using (var f = new FrmMaintPaymentTypeDetail())
            {
                f.ShowDialog();
            }
            DoSearch();
        }

        /// <summary>
        /// Only the first selected row is used; a row whose bound item is not a PaymentTypeItem
        /// does nothing, and no selection shows an error prompt.
        /// </summary>
        private void CmdEditDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var item = gvSearchResults.SelectedRows[0].DataBoundItem as PaymentTypeItem;
                if (item != null)
                {
                    DoEditClientPayment(item);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please select a item to edit.", @"Select A Row", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Deactivates rather than deletes, by setting the active flag to false on the service. On
        /// success the local item is updated so the grid changes without a new fetch.
        /// </summary>
        private void CmdDeleteDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var item = gvSearchResults.SelectedRows[0].DataBoundItem as PaymentTypeItem;
                if (item != null)
                {
                    // Without an id the service call cannot be made, so the user is asked to
                    // reselect.
                    if (item.PaymentTypeId != null)
                    {
                        var lDeleteResult = _lMbmaint.UpdatePaymentTypeActiveFlag((int)item.PaymentTypeId, false);
                        if (lDeleteResult == ProcessOrganizerErrorCode.Success)
                        {
                            item.IsActive = false;
                            // The name check stops the tag from being appended twice; if the name
                            // already holds it, the grid is not rebound.
                            if (!item.PaymentName.Contains("[Inactive]"))
                            {
                                item.PaymentName += " [Inactive]";

                                // When inactives are shown, the now-tagged item stays in the grid;
                                // otherwise it is taken out of the cached list.
                                if (chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                                { PopulateGridPayment(_mSearchPaymentResults); }
                                else
                                {
                                    // Builds a new list of every item whose id differs from the
                                    // deactivated one, so only that entry leaves the grid.
                                    var lNewItem = new List<PaymentTypeItem>();
                                    foreach (var t in _mSearchPaymentResults)
                                    {
                                        if (t.PaymentTypeId != item.PaymentTypeId)
                                        {
                                            lNewItem.Add(t);
                                        }
                                    }

                                    _mSearchPaymentResults = lNewItem;
                                    PopulateGridPayment(_mSearchPaymentResults);
                                }
                            }
                        }
                        else
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show(@"Unable to deactivate the " + _mObjectType + @".  Please try again or contact your administrator.", @"Deactivate " + _mObjectType + @" Failed", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(@"Unable to identify the " + _mObjectType + @".  Please reselect the " + _mObjectType + @" and try again.  If this problem persists, please contact the administrator.", _mObjectType + @" Not Found", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please select a " + _mObjectType + " to deactivate.", @"Select A " + _mObjectType, MessageBoxButtons.OK, RadMessageIcon.Error);
            }

        }

        /// <summary>
        /// Setting DialogResult closes the form when it was opened with ShowDialog.
        /// </summary>
        private void CmdCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Double-clicking a row opens the same edit flow as the Edit command; rows without a
        /// PaymentTypeItem are ignored.
        /// </summary>
        private void GvSearchResultsCellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            var item = e.Row.DataBoundItem as PaymentTypeItem;
            if (item != null)
            {
                DoEditClientPayment(item);
            }
        }

        /// <summary>
        /// Loads the record into the detail form before showing it; a false return from LoadRecord
        /// shows a timeout message and returns without refreshing. After the dialog closes, the
        /// list is fetched and filtered like DoSearch, using the stored _mIncludeInactives.
        /// </summary>
        private void DoEditClientPayment(PaymentTypeItem lItem)
        {
            if (lItem == null || lItem.PaymentTypeId == null)
            { return; }

            using (var f = new FrmMaintPaymentTypeDetail())
            {
                if (!f.LoadRecord((int)lItem.PaymentTypeId))
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A network timeout occurred.  Please try again.", @"Network Timeout", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return;
                }

                f.ShowDialog();
            }
            var lMbprocessOrg = new RalsaRex(MbApplication.MUser.UserName,
                MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mSearchPaymentResults = lMbprocessOrg.ListPaymentTypes();
            _mSearchPaymentResults = _mSearchPaymentResults == null ? null : (!_mIncludeInactives ? _mSearchPaymentResults.Where(s => s.IsActive).ToList() : _mSearchPaymentResults.ToList());
            if (_mSearchPaymentResults != null)
            {
                if (_mIncludeInactives) DoDatasetUpdatePayment(_mSearchPaymentResults);
                PopulateGridPayment(_mSearchPaymentResults);

                //reselect the new or old row
                gvSearchResults.ClearSelection();
                // Reselects the edited item by id and stops at the first match; if the item is no
                // longer in the filtered list, for example it was made inactive while inactives
                // are hidden, no row is selected.
                foreach (var row in gvSearchResults.Rows)
                {
                    var item = row.DataBoundItem as PaymentTypeItem;

                    if (item != null)
                    {
                        if (item.PaymentTypeId == lItem.PaymentTypeId)
                        {
                            gvSearchResults.CurrentRow = row;
                            row.IsSelected = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // clear grid
                gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// Puts keyboard focus on the Inactive check box once the form is first shown.
        /// </summary>
        private void FrmMaintWorkOrderAttributeListShown(object sender, EventArgs e)
        {
            chkInactive.Focus();
        }

        /// <summary>
        /// Any position change in the list runs a full search again.
        /// </summary>
        private void DdlLookupTypeSelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (_mFormLoading)
            { return; }
            DoSearch();
        }

        /// <summary>
        /// Toggling the check box runs a search again, which also updates _mIncludeInactives.
        /// </summary>
        private void ChkInactiveToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_mFormLoading)
            { return; }
            DoSearch();
        }

        /// <summary>
        /// Sets the sort buttons from the current row's position: both are off with no current row,
        /// Up is off on the first row and Down is off on the last. For example, with four rows and
        /// index 3 current, Up is on and Down is off; with one row both are off.
        /// </summary>
        private void GvSearchResultsSelectionChanged(object sender, EventArgs e)
        {
            if (gvSearchResults.CurrentRow == null)
            {
                btnSortDown.Enabled = false;
                btnSortUp.Enabled = false;
                return;
            }
            btnSortDown.Enabled = true;
            btnSortUp.Enabled = true;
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
        /// Asks the service to move the current item one place earlier (-1) within its
        /// PaymentGroup, then fetches the list again so the grid shows the new SortOrder. A
        /// first-row click returns at once.
        /// </summary>
        private void BtnSortUpClick(object sender, EventArgs e)
        {
            if (gvSearchResults.CurrentRow.Index == 0)
            { return; }
            var item = gvSearchResults.CurrentRow.DataBoundItem as PaymentTypeItem;
            if (item != null)
            {
                if (item.PaymentTypeId != null)
                {
                    _lMbmaint.UpdatePaymentTypeSortOrder((int)item.PaymentTypeId, item.PaymentGroup, -1);
                }
            }
            DoSearch();
            //reselect the new row
            foreach (var row in gvSearchResults.Rows)
            {
                var itemx = row.DataBoundItem as PaymentTypeItem;

                if (itemx != null)
                {
                    if (item != null)
                        if (itemx.PaymentTypeId == item.PaymentTypeId)
                        {
                            gvSearchResults.CurrentRow = row;
                            row.IsSelected = true;
                            break;
                        }
                }
            }

        }

        /// <summary>
        /// Mirrors the Up handler with +1, moving the item one place later within its group; a
        /// click on the last row returns at once.
        /// </summary>
        private void BtnSortDownClick(object sender, EventArgs e)
        {
            if (gvSearchResults.CurrentRow.Index == gvSearchResults.RowCount - 1)
            { return; }
            var item = gvSearchResults.CurrentRow.DataBoundItem as PaymentTypeItem;
            if (item != null)
            {
                if (item.PaymentTypeId != null)
                {
                    _lMbmaint.UpdatePaymentTypeSortOrder((int)item.PaymentTypeId, item.PaymentGroup, 1);
                }
            }
            DoSearch();
            //reselect the new row
            foreach (var row in gvSearchResults.Rows)
            {
                var itemx = row.DataBoundItem as PaymentTypeItem;

                if (itemx != null)
                {
                    if (item != null)
                        if (itemx.PaymentTypeId == item.PaymentTypeId)
                        {
                            gvSearchResults.CurrentRow = row;
                            row.IsSelected = true;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Disposes the components container when disposing, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
