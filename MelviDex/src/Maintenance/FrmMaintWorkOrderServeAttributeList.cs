/*
 * Shows work-order serve attributes in a read-only grid, fetched from the service through RalsaRex
 * when the form loads, when the inactive filter is toggled, and after the detail dialog closes.
 * GetData drops inactive items unless "Include Inactives" is checked, tags the inactive ones it
 * keeps, and then rebuilds the grid columns. New and Edit both open
 * FrmMaintWorkOrderServeAttributeDetail modally. Edit first loads the record by ServeAttributeId,
 * then re-fetches the list and reselects the edited row by that id.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls.Localization;

using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;

using MelviDex.PSClasses;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintWorkOrderServeAttributeList : RenneTro.ProcessOrganizer.QuataVo
    {
        #region Public Methods
        /// <summary>
        /// The shortcut hints replace the tooltip texts set in InitializeComponent.
        /// </summary>
        public FrmMaintWorkOrderServeAttributeList()
        {
            this.InitializeComponent();
            this.cmdClose.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Control, Keys.Q));
            this.cmdClose.ToolTipText = "Ctrl-q";
            this.cmdNewRecord.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Control, Keys.N));
            this.cmdNewRecord.ToolTipText = "Ctrl-n";
            this.cmdEditRecord.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Control, Keys.E));
            this.cmdEditRecord.ToolTipText = "Ctrl-e";
        }
        #endregion Public Methods
		
        #region Private Methods
        /// <summary>
        /// Columns are cleared and added again on every call, because AutoGenerateColumns is off
        /// and the only columns are the two built here. They bind by FieldName to Name and
        /// DisplayToClient. Setting DataSource to null first detaches the previous array before the
        /// new one is bound.
        /// </summary>
        private void PopulateGrid(WOServeAttributeItem[] records)
        {
            this.gvSearchResults.AutoGenerateColumns = false;
            this.gvSearchResults.Columns.Clear();
            this.gvSearchResults.DataSource = null;
            this.gvSearchResults.DataSource = records;

            Telerik.WinControls.UI.GridViewTextBoxColumn gvName = new Telerik.WinControls.UI.GridViewTextBoxColumn
            {
                Name = "Name",
                HeaderText = "Name",
                FieldName = "Name",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 250,
            };
            this.gvSearchResults.MasterTemplate.Columns.Add(gvName);

            Telerik.WinControls.UI.GridViewCheckBoxColumn gvShow = new Telerik.WinControls.UI.GridViewCheckBoxColumn
            {
                Name = "DisplayToClient",
                HeaderText = "Show To Clients",
                FieldName = "DisplayToClient",
                IsVisible = true,
                Width = 150,
                VisibleInColumnChooser = true
            };
            this.gvSearchResults.MasterTemplate.Columns.Add(gvShow);
        }

        /// <summary>
        /// Changes the items in place, so the suffix shows up in the Name column. For example, an
        /// inactive "Rush" is shown as "Rush [Inactive]". It runs after filtering, so when the
        /// checkbox is unchecked no item gets the suffix.
        /// </summary>
        private void DoDatasetUpdate(WOServeAttributeItem[] pSearchData)
        {
            foreach (WOServeAttributeItem lItem in pSearchData.Where(s => !s.IsActive))
            {
                lItem.Name += " [Inactive]";
            }
        }

        /// <summary>
        /// Opens a new service client on each call, using the logged-in user's credentials, so
        /// MUser must be set. If the service returns nothing, only the binding is cleared and the
        /// previous columns stay. If every item is inactive and the checkbox is unchecked,
        /// PopulateGrid still runs with an empty array.
        /// </summary>
        private void GetData()
        {
            RalsaRex lProcessOrg = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            var lItems = lProcessOrg.ListWorkOrderServeAttributes().ToList();
            if (lItems.Count > 0)
            {
                var lResults = this.chkInactive.Checked ? lItems.ToArray() : lItems.Where(s => s.IsActive == true).ToArray<WOServeAttributeItem>();
                this.DoDatasetUpdate(lResults);
                this.PopulateGrid(lResults);
            }
            else
            {
                this.gvSearchResults.DataSource = null;
            }
        }
        /// <summary>
        /// Every item in sStripPageNumbers must be a RadToggleButtonElement whose Tag holds an int.
        /// Otherwise the casts throw. The clicked button is left as it is, and every other button
        /// is turned off before the refetch.
        /// </summary>
        private void BtnPageClick(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadToggleButtonElement lElement = sender as Telerik.WinControls.UI.RadToggleButtonElement;
            if (lElement != null)
            {
                int lPageNumberSelected = (int)lElement.Tag;
                foreach (Telerik.WinControls.UI.RadToggleButtonElement iButton in this.sStripPageNumbers.Items)
                {
                    int iiPageNumber = (int)iButton.Tag;
                    if (lPageNumberSelected != iiPageNumber)
                    {
                        iButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                }
                this.GetData();
            }
        }

        /// <summary>
        /// Closing when no user is logged in happens before GetData, which needs MUser's
        /// credentials. The localization provider is set before any RadMessageBox can be shown.
        /// </summary>
        private void FrmMaintWorkOrderServeAttributeListLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                this.Close();
                return;
            }
            LocalizationProvider<Telerik.WinControls.RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            this.GetData();
        }

        /// <summary>
        /// The list is re-fetched after the dialog closes, whatever its result, so records created
        /// there appear.
        /// </summary>
        private void CmdNewDataClick(object sender, EventArgs e)
        {
            using (FrmMaintWorkOrderServeAttributeDetail tForm = new FrmMaintWorkOrderServeAttributeDetail())
            {
                tForm.ShowDialog();
            }
            this.GetData();
        }

        /// <summary>
        /// Only the first selected row is edited. With no selection, the user is asked to pick a
        /// row.
        /// </summary>
        private void CmdEditDataClick(object sender, EventArgs e)
        {
            if (this.gvSearchResults.SelectedRows != null && this.gvSearchResults.SelectedRows.Count > 0)
            {
                WOServeAttributeItem lItem = this.gvSearchResults.SelectedRows[0].DataBoundItem as WOServeAttributeItem;
                if (lItem != null)
                {
                    this.DoEditClient(lItem);
                }
            }
            else
            {
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show("Please select a item to edit.", "Select A Row", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting DialogResult closes it.
        /// </summary>
        private void CmdCloseClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Rows without a bound WOServeAttributeItem, or with a ServeAttributeId of zero or less,
        /// are ignored.
        /// </summary>
        private void GvSearchResultsCellDoubleClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            WOServeAttributeItem lItem = e.Row.DataBoundItem as WOServeAttributeItem;
            if (lItem != null && lItem.ServeAttributeId > 0)
            {
                this.DoEditClient(lItem);
            }
        }
        /// <summary>
        /// If LoadRecord fails, the method returns early: no dialog opens and the list is not
        /// re-fetched.
        /// </summary>
        private void DoEditClient(WOServeAttributeItem lItem)
        {
            using (FrmMaintWorkOrderServeAttributeDetail tForm = new FrmMaintWorkOrderServeAttributeDetail())
            {
                if (!tForm.LoadRecord(lItem.ServeAttributeId))
                {
                    Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    Telerik.WinControls.RadMessageBox.Show("A network timeout occurred.  Please try again.", "Network Timeout", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    return;
                }
                tForm.ShowDialog();
            }

            foreach (Telerik.WinControls.UI.RadToggleButtonElement iButton in this.sStripPageNumbers.Items)
            {
                int lPage = (int)iButton.Tag;
                if (iButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    break;
                }
            }
            // Re-fetching rebinds the grid and loses the selection, so the loop below finds the
            // edited record by id and makes it current. If the record is now filtered out, for
            // example made inactive while inactives are hidden, no row is selected.
            this.GetData();
            foreach (Telerik.WinControls.UI.GridViewRowInfo iRow in this.gvSearchResults.Rows)
            {
                WOServeAttributeItem lNewItem = iRow.DataBoundItem as WOServeAttributeItem;
                if (lNewItem != null && lNewItem.ServeAttributeId == lItem.ServeAttributeId)
                {
                    this.gvSearchResults.CurrentRow = iRow;
                    iRow.IsSelected = true;
                    break;
                }
            }

        }

        /// <summary>
        /// Refetches so that the inactive filter in GetData is applied or removed.
        /// </summary>
        private void chkInactive_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            this.GetData();
        }

        #endregion Private Methods
    }
}
