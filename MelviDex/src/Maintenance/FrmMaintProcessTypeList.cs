/*
 * Windows Forms maintenance screen that searches process types through RalsaRex, shows them page
 * by page in a Telerik grid, opens a detail dialog to create or edit one, and marks one inactive
 * through MbMaintenance. DoSearch copies the filter text and the inactive checkbox into fields,
 * fetches page 0, builds one toggle button per page in the status strip and binds the grid. Page
 * clicks and the refresh after an edit repeat the same query with those stored fields, taking the
 * page index from a button's Tag. _mSearchResults holds the last fetched page, and deactivation
 * edits it in place before rebinding. A search has to run first, because paging and editing reuse
 * the fields DoSearch sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public class FrmMaintProcessTypeList : QuataVo
    {
        /// <summary>
        /// Filter captured by the last DoSearch: null when the box is blank or whitespace,
        /// otherwise the trimmed text. Page clicks and post-edit refreshes reuse it, so they query
        /// the same set even if the box has since been edited.
        /// </summary>
        string _mProcessTypeName ;
        /// <summary>
        /// True when the checkbox was on at the last DoSearch; passed unchanged to every later page
        /// fetch.
        /// </summary>
        bool _mIncludeInactives;
        /// <summary>
        /// Last page returned by the service; PopulateGrid binds its ProcessTypes, and deactivation
        /// rewrites that array in place.
        /// </summary>
        RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.ProcessTypeSearchResults _mSearchResults;

        private IContainer components;
        private Windows7Theme windows7Theme1;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdClose;
        private RadStatusStrip sStripPageNumbers;
        private RadLabel lblProcessServerName;
        private RadButton btnSearch;
        private RadGroupBox radGroupBox1;
        private MbguiTextBox txtSearchCriteria;
        private RadGridView gvSearchResults;
        private CommandBarButton cmdNewProcessType;
        private CommandBarButton cmdEditProcessType;
        private CommandBarButton cmdDeleteProcessType;
        private MbguiCheckBox chkInactive;

		#region Constructor and destructor

		/// <summary>
		/// Adds Ctrl shortcuts to the four command buttons and shows each key combination as the
		/// button's tooltip.
		/// </summary>
		public FrmMaintProcessTypeList()
		{
		    InitializeComponent();
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";

            cmdNewProcessType.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdNewProcessType.ToolTipText = "Ctrl-n";

            cmdEditProcessType.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEditProcessType.ToolTipText = "Ctrl-e";

            cmdDeleteProcessType.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
            cmdDeleteProcessType.ToolTipText = "Ctrl-d";


		}

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       #endregion

        /// <summary>
        /// Rebinds the grid from scratch: the old binding and columns are dropped, the page's items
        /// are bound sorted by Name, and exactly three columns are added, since automatic column
        /// generation is off.
        /// </summary>
        private void PopulateGrid(ProcessTypeSearchResults lstSr)
        {
          
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();
            gvSearchResults.DataSource = null;
            // Sorting covers only the rows of this page, and any " [Inactive]" suffix is part of
            // the sorted name, so "Alpha [Inactive]" comes before "Beta".
            gvSearchResults.DataSource = lstSr.ProcessTypes.OrderBy(s => s.Name);
        
            var nameCol = new GridViewTextBoxColumn
            {
                Name = "Name",
                HeaderText = "Process Type",
                FieldName = "Name",
                MaxLength = 100,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 280
            };
            gvSearchResults.MasterTemplate.Columns.Add(nameCol);

            // The column Name differs from the bound property: this column is found as
            // "ProcessCode" but shows the item's Code.
            var codeCol = new GridViewTextBoxColumn
            {
                Name = "ProcessCode",
                HeaderText = "Code",
                FieldName = "Code",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 180
            };
            gvSearchResults.MasterTemplate.Columns.Add(codeCol);


            var valCol = new GridViewTextBoxColumn
            {
                Name = "Validation",
                HeaderText = "Validation",
                FieldName = "ValidationGroup",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 100
            };
            gvSearchResults.MasterTemplate.Columns.Add(valCol);



        }

        #region local events
        void BtnSearchClick(object sender, EventArgs e)
        {
            DoSearch();
        }

        void DoSearch()
        {

            // Whitespace-only input becomes null, so "  " and "" send the same query as an empty
            // filter.
            _mProcessTypeName = txtSearchCriteria.Text.Trim().Length == 0 ? null : txtSearchCriteria.Text.Trim();
            _mIncludeInactives = chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;

            RalsaRex proc = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                           MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri );

            // Page index 0 asks for the first page of results.
            _mSearchResults = proc.SearchProcessType(_mProcessTypeName, _mIncludeInactives, 0);

            // Old page buttons are removed even when the new search returns nothing.
            sStripPageNumbers.Items.Clear();
            if (_mSearchResults != null && _mSearchResults.ProcessTypes != null)
            {
                #region Add page numbers
                // The inactive suffix is added only when inactives were requested.
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.ProcessTypes);
                }


                // Page count is the record total divided by the page size, rounded up: 45 records
                // at 20 per page gives 2.25, so 3 pages.
                int lPages = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(_mSearchResults.TotalRecords) / Convert.ToDouble(_mSearchResults.MaxRecords)));


                // With a single page no buttons are built, so DoEditClient finds none toggled and
                // refreshes page 0.
                if (lPages > 1)
                {
                    for (int i = 1; i <= lPages; i++)
                    {

                        // Text is the 1-based page number shown to the user, and Tag is the
                        // 0-based index passed to SearchProcessType; page "3" fetches index 2.
                        RadToggleButtonElement btnPg = new RadToggleButtonElement
                        {
                            Text = i.ToString(),
                            Tag = i - 1
                        };

                        btnPg.Click += BtnPageClick;
                        sStripPageNumbers.Items.Add(btnPg);

                        // The first page is the one just loaded, so its button starts pressed.
                        if (i == 1)
                        {
                            btnPg.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                        }
                    }
                }
                #endregion
                PopulateGrid(_mSearchResults);
            }
            else
            {
                gvSearchResults.DataSource = null;

            }
        }

        /// <summary>
        /// Appends " [Inactive]" to each inactive item's Name in the array it is given, so the grid
        /// bound to that array shows the suffix. Each call works on freshly fetched items.
        /// </summary>
        void DoDatasetUpdate(ProcessTypeSearchItem[] pSearchData)
        {
            foreach (ProcessTypeSearchItem item in pSearchData.Where(s => !s.IsActive))
            {

                item.Name = item.Name + " [Inactive]";
            }
        }




        /// <summary>
        /// Fetches the page whose index is in the clicked button's Tag, using the filter stored by
        /// the last search, and rebinds the grid.
        /// </summary>
        void BtnPageClick(object sender, EventArgs e)
        {
            RadToggleButtonElement b = sender as RadToggleButtonElement;
            if (b != null)
            {
                int i = Convert.ToInt32(b.Tag);

                // Every strip item is cast to a toggle button, which holds because DoSearch adds
                // only those. All buttons except the clicked one are released, and the clicked one
                // keeps its own toggle state.
                foreach (RadToggleButtonElement item in sStripPageNumbers.Items)
                {
                    int j = (int)item.Tag;
                    if (i != j)
                    {
                        item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                }

                RalsaRex proc = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                _mSearchResults = proc.SearchProcessType(_mProcessTypeName, _mIncludeInactives, i);

                if (_mSearchResults != null && _mSearchResults.ProcessTypes != null)
                {
                    DoDatasetUpdate(_mSearchResults.ProcessTypes);
                    PopulateGrid(_mSearchResults);
                }
                else
                {
                    gvSearchResults.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Every service call here builds credentials from MbApplication.MUser, so the form is
        /// closed when no user is set. The application's localization provider is then installed
        /// for Telerik messages.
        /// </summary>
        void FrmMaintClientListLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
            }

            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdNewProcessType.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdEditProcessType.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdDeleteProcessType.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));

        }

        /// <summary>
        /// Opens an empty detail dialog modally and disposes it when it closes.
        /// </summary>
        void CmdNewDataClick(object sender, EventArgs e)
        {
            using (FrmMaintProcessTypeDetail frmDetail = new FrmMaintProcessTypeDetail())
            {
                frmDetail.ShowDialog();
            }
        }

        /// <summary>
        /// Edits the first selected row. A selected row whose bound item is not a
        /// ProcessTypeSearchItem is ignored, and no selection shows a prompt.
        /// </summary>
        void CmdEditDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                ProcessTypeSearchItem lItem = gvSearchResults.SelectedRows[0].DataBoundItem as ProcessTypeSearchItem;
                if (lItem != null)
                {
                    DoEditClient(lItem);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a process type to edit.",
                                                "Select A Process Type",
                                                MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Deactivates rather than deletes: the service clears the type's active flag, and on
        /// success the bound item is updated locally without a new query.
        /// </summary>
        void CmdDeleteDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                ProcessTypeSearchItem lItem = gvSearchResults.SelectedRows[0].DataBoundItem as ProcessTypeSearchItem;
                if (lItem != null)
                {
                    MbMaintenance lMaint = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                           MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                    ProcessOrganizerErrorCode lErrCode = lMaint.UpdateProcessTypeActiveFlag(lItem.ProcessTypeId, false);

                    if (lErrCode == ProcessOrganizerErrorCode.Ok)
                    {
                        lItem.IsActive = false;

                        // The Contains check stops a second suffix; an item that already shows "
                        // [Inactive]" leaves the grid as it is.
                        if (!lItem.Name.Contains("[Inactive]"))
                        {
                            lItem.Name = lItem.Name + " [Inactive]";

                            // With inactives shown, the row stays and rebinding shows its new
                            // suffix. Otherwise the array is rebuilt without that id, so a page of
                            // 5 rows rebinds with 4.
                            if (chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                            {
                                PopulateGrid(_mSearchResults);
                            }
                            else
                            {
                                var itemList = new List<ProcessTypeSearchItem>();

                                foreach (var item in _mSearchResults.ProcessTypes)
                                {
                                    if (item.ProcessTypeId != lItem.ProcessTypeId)
                                    {
                                        itemList.Add(item);
                                    }
                                }

                                _mSearchResults.ProcessTypes = itemList.ToArray();

                                PopulateGrid(_mSearchResults);
                            }
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Unable to deactivate the process type.  Please try again or contact your administrator.",
                                                        "Deactivate Process Type Failed",
                                                        MessageBoxButtons.OK, RadMessageIcon.Info);
                    }


                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Unable to identify the process type.  Please reselect the process server and try again.  If " +
                        "this problem persists, please contact the administrator.",
                                                    "Process Type Not Found",
                                                    MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a process type to deactivate.",
                                                "Select A Process Type",
                                                MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// When the form was opened with ShowDialog, setting DialogResult closes it and returns OK
        /// to the caller.
        /// </summary>
        void CmdCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only rows bound to a process type with a positive id open the editor.
        /// </summary>
        void GvSearchResultsCellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            ProcessTypeSearchItem lItem = e.Row.DataBoundItem as ProcessTypeSearchItem;
            if (lItem != null && lItem.ProcessTypeId > 0)
            {
                DoEditClient(lItem);
            }
        }

        /// <summary>
        /// Loads the type into a detail dialog and shows it modally; a failed load shows a timeout
        /// message and returns before any refresh. Afterwards the current page is fetched again and
        /// the edited row is reselected.
        /// </summary>
        void DoEditClient(ProcessTypeSearchItem lItem)
        {


            using (FrmMaintProcessTypeDetail frmDetail = new FrmMaintProcessTypeDetail())
            {
                bool lRslt = frmDetail.LoadProcessType(lItem.ProcessTypeId);
                if (lRslt == false)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A network timeout occurred.  Please try again.",
                                                    "Network Timeout",
                                                    MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }

                frmDetail.ShowDialog();
            }

            // Defaults to page 0 when no page button is pressed, which is the single-page case.
            int i = 0;

            foreach (RadToggleButtonElement item in sStripPageNumbers.Items)
            {
                int j = (int)item.Tag;

                if (item.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {

                    i = j;
                    break;
                }
            }


            RalsaRex proc = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
 MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            // The page is fetched again so that changes saved in the dialog show in the grid.
            _mSearchResults = proc.SearchProcessType(_mProcessTypeName, _mIncludeInactives, i);

            if (_mSearchResults != null && _mSearchResults.ProcessTypes != null)
            {
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.ProcessTypes);
                }
                PopulateGrid(_mSearchResults);

                // Selection is cleared first; if the edited type is no longer on this page, no row
                // ends up selected.
                gvSearchResults.ClearSelection();
                foreach (GridViewRowInfo item in gvSearchResults.Rows)
                {
                    ProcessTypeSearchItem lItem1 = item.DataBoundItem as ProcessTypeSearchItem;
                    if (lItem1 != null)
                    {
                        if (lItem1.ProcessTypeId == lItem.ProcessTypeId)
                        {
                            gvSearchResults.CurrentRow = item;
                            item.IsSelected = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// Puts focus in the search box as soon as the form appears; Enter then runs the search
        /// because btnSearch is the AcceptButton.
        /// </summary>
        void FrmMaintProcessServerListShown(object sender, EventArgs e)
        {
            txtSearchCriteria.Focus();
        }

        #endregion

        #region Designer layout

        /// <summary>
        /// Builds the layout: a command bar and filter group docked top, the page-number strip, and
        /// a read-only grid that fills the rest. Controls are docked in reverse order of addition,
        /// so the grid, added first, takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            windows7Theme1 = new Windows7Theme();
            radCommandBar1 = new RadCommandBar();
            commandBarRowElement1 = new CommandBarRowElement();
            commandBarStripElement1 = new CommandBarStripElement();
            cmdNewProcessType = new CommandBarButton();
            cmdEditProcessType = new CommandBarButton();
            cmdDeleteProcessType = new CommandBarButton();
            cmdClose = new CommandBarButton();
            sStripPageNumbers = new RadStatusStrip();
            lblProcessServerName = new RadLabel();
            radGroupBox1 = new RadGroupBox();
            chkInactive = new MbguiCheckBox();
            txtSearchCriteria = new MbguiTextBox();
            btnSearch = new RadButton();
            gvSearchResults = new RadGridView();
            ((ISupportInitialize)radCommandBar1).BeginInit();
            ((ISupportInitialize)sStripPageNumbers).BeginInit();
            ((ISupportInitialize)lblProcessServerName).BeginInit();
            ((ISupportInitialize)radGroupBox1).BeginInit();
            radGroupBox1.SuspendLayout();
            ((ISupportInitialize)chkInactive).BeginInit();
            ((ISupportInitialize)txtSearchCriteria).BeginInit();
            ((ISupportInitialize)btnSearch).BeginInit();
            ((ISupportInitialize)gvSearchResults).BeginInit();
            ((ISupportInitialize)gvSearchResults.MasterTemplate).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // radCommandBar1
            // 
            radCommandBar1.Dock = DockStyle.Top;
            radCommandBar1.Location = new Point(0, 0);
            radCommandBar1.Name = "radCommandBar1";
            radCommandBar1.Rows.AddRange(new CommandBarRowElement[] { commandBarRowElement1 });
            radCommandBar1.Size = new Size(836, 30);
            radCommandBar1.TabIndex = 0;
            radCommandBar1.Text = "ClientMaintenance";
            // 
            // commandBarRowElement1
            // 
            commandBarRowElement1.DisplayName = null;
            commandBarRowElement1.MinSize = new Size(25, 25);
            commandBarRowElement1.Strips.AddRange(new CommandBarStripElement[] { commandBarStripElement1 });
            // 
            // commandBarStripElement1
            // 
            commandBarStripElement1.DisplayName = "Client Menu";
            commandBarStripElement1.Items.AddRange(new RadCommandBarBaseItem[] { cmdNewProcessType, cmdEditProcessType, cmdDeleteProcessType, cmdClose });
            commandBarStripElement1.Name = "commandBarStripElement1";
            commandBarStripElement1.Text = "";
            // 
            // cmdNewProcessType
            // 
            cmdNewProcessType.AccessibleDescription = "New Process Type";
            cmdNewProcessType.AccessibleName = "New Process Type";
            cmdNewProcessType.DisplayName = "New Process Type";
            cmdNewProcessType.DrawText = true;
            cmdNewProcessType.Image = Properties.Resources.NewCardHS1;
            cmdNewProcessType.Name = "cmdNewProcessType";
            cmdNewProcessType.Text = "New Process Type";
            cmdNewProcessType.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdNewProcessType.ToolTipText = "Create a new Client";
            cmdNewProcessType.Visibility = ElementVisibility.Visible;
            cmdNewProcessType.Click += CmdNewDataClick;
            // 
            // cmdEditProcessType
            // 
            cmdEditProcessType.AccessibleDescription = "Edit Process Type";
            cmdEditProcessType.AccessibleName = "Edit Process Type";
            cmdEditProcessType.DisplayName = "Edit Process Type";
            cmdEditProcessType.DrawText = true;
            cmdEditProcessType.Image = Properties.Resources.EditInformationHS;
            cmdEditProcessType.Name = "cmdEditProcessType";
            cmdEditProcessType.Text = "Edit Process Type";
            cmdEditProcessType.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdEditProcessType.ToolTipText = "Edit the selected item";
            cmdEditProcessType.Visibility = ElementVisibility.Visible;
            cmdEditProcessType.Click += CmdEditDataClick;
            // 
            // cmdDeleteProcessType
            // 
            cmdDeleteProcessType.AccessibleDescription = "Deactivate an existing process type";
            cmdDeleteProcessType.AccessibleName = "Deactivate Process Type";
            cmdDeleteProcessType.DisplayName = "Deactivate Process Type";
            cmdDeleteProcessType.DrawText = true;
            cmdDeleteProcessType.Image = Properties.Resources.DeleteHS;
            cmdDeleteProcessType.Name = "cmdDeleteProcessType";
            cmdDeleteProcessType.Text = "Deactivate Process Type";
            cmdDeleteProcessType.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdDeleteProcessType.ToolTipText = "Deactivate the selected item";
            cmdDeleteProcessType.Visibility = ElementVisibility.Visible;
            cmdDeleteProcessType.Click += CmdDeleteDataClick;
            // 
            // cmdClose
            // 
            cmdClose.AccessibleDescription = "Close Form";
            cmdClose.AccessibleName = "Close Form";
            cmdClose.DisplayName = "Close Form";
            cmdClose.DrawText = true;
            cmdClose.Image = Properties.Resources.GoToPrevious;
            cmdClose.Name = "cmdClose";
            cmdClose.Text = "Close Form";
            cmdClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdClose.ToolTipText = "Close the form";
            cmdClose.Visibility = ElementVisibility.Visible;
            cmdClose.Click += CmdCloseClick;
            // 
            // sStripPageNumbers
            // 
            sStripPageNumbers.Location = new Point(0, 487);
            sStripPageNumbers.Name = "sStripPageNumbers";
            sStripPageNumbers.Size = new Size(836, 24);
            sStripPageNumbers.TabIndex = 3;
            sStripPageNumbers.Text = "radStatusStrip1";
            // 
            // lblProcessServerName
            // 
            lblProcessServerName.Location = new Point(14, 19);
            lblProcessServerName.Name = "lblProcessServerName";
            lblProcessServerName.Size = new Size(82, 16);
            lblProcessServerName.TabIndex = 0;
            lblProcessServerName.Text = "Search Criteria";
            lblProcessServerName.ThemeName = "Windows7";
            // 
            // radGroupBox1
            // 
            radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            radGroupBox1.Controls.Add(chkInactive);
            radGroupBox1.Controls.Add(txtSearchCriteria);
            radGroupBox1.Controls.Add(btnSearch);
            radGroupBox1.Controls.Add(lblProcessServerName);
            radGroupBox1.Dock = DockStyle.Top;
            radGroupBox1.HeaderText = "Filters";
            radGroupBox1.Location = new Point(0, 30);
            radGroupBox1.Name = "radGroupBox1";
            radGroupBox1.Padding = new Padding(10, 20, 10, 10);
            radGroupBox1.RootElement.Padding = new Padding(10, 20, 10, 10);
            radGroupBox1.Size = new Size(836, 76);
            radGroupBox1.TabIndex = 1;
            radGroupBox1.Text = "Filters";
            radGroupBox1.ThemeName = "Windows7";
            // 
            // chkInactive
            // 
            chkInactive.Location = new Point(14, 54);
            chkInactive.Name = "chkInactive";
            chkInactive.Size = new Size(103, 18);
            chkInactive.TabIndex = 7;
            chkInactive.Text = "Include Inactives";
            // 
            // txtSearchCriteria
            // 
            txtSearchCriteria.Format = MbguiTextBox.FormatTypes.None;
            txtSearchCriteria.Location = new Point(14, 33);
            txtSearchCriteria.MaxLength = 150;
            txtSearchCriteria.Name = "txtSearchCriteria";
            txtSearchCriteria.RootElement.UseDefaultDisabledPaint = false;
            txtSearchCriteria.Size = new Size(510, 20);
            txtSearchCriteria.TabIndex = 0;
            txtSearchCriteria.ThemeName = "Windows7";
            // 
            // btnSearch
            // 
            btnSearch.Image = Properties.Resources.FindHS;
            btnSearch.Location = new Point(728, 29);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(95, 24);
            btnSearch.TabIndex = 1;
            btnSearch.Text = "&Search";
            btnSearch.ThemeName = "Windows7";
            btnSearch.Click += BtnSearchClick;
            // 
            // gvSearchResults
            // 
            gvSearchResults.Dock = DockStyle.Fill;
            gvSearchResults.EnableHotTracking = false;
            gvSearchResults.Location = new Point(0, 106);
            gvSearchResults.MasterTemplate.AllowAddNewRow = false;
            gvSearchResults.MasterTemplate.AllowCellContextMenu = false;
            gvSearchResults.MasterTemplate.AllowColumnChooser = false;
            gvSearchResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
            gvSearchResults.MasterTemplate.AllowDeleteRow = false;
            gvSearchResults.MasterTemplate.AllowDragToGroup = false;
            gvSearchResults.MasterTemplate.AllowEditRow = false;
            gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
            gvSearchResults.MasterTemplate.EnableGrouping = false;
            gvSearchResults.MasterTemplate.ShowFilteringRow = false;
            gvSearchResults.Name = "gvSearchResults";
            gvSearchResults.Padding = new Padding(0, 0, 0, 1);
            gvSearchResults.ReadOnly = true;
            gvSearchResults.RootElement.Padding = new Padding(0, 0, 0, 1);
            gvSearchResults.ShowGroupPanel = false;
            gvSearchResults.Size = new Size(836, 381);
            gvSearchResults.TabIndex = 0;
            gvSearchResults.ThemeName = "Windows7";
            gvSearchResults.CellDoubleClick += GvSearchResultsCellDoubleClick;
            // 
            // FrmMaintProcessTypeList
            // 
            AcceptButton = btnSearch;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(836, 511);
            Controls.Add(gvSearchResults);
            Controls.Add(sStripPageNumbers);
            Controls.Add(radGroupBox1);
            Controls.Add(radCommandBar1);
            Name = "FrmMaintProcessTypeList";
            RootElement.ApplyShapeToControl = true;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Maintenance - Process Type List";
            ThemeName = "Windows7";
            Load += FrmMaintClientListLoad;
            Shown += FrmMaintProcessServerListShown;
            ((ISupportInitialize)radCommandBar1).EndInit();
            ((ISupportInitialize)sStripPageNumbers).EndInit();
            ((ISupportInitialize)lblProcessServerName).EndInit();
            ((ISupportInitialize)radGroupBox1).EndInit();
            radGroupBox1.ResumeLayout(false);
            radGroupBox1.PerformLayout();
            ((ISupportInitialize)chkInactive).EndInit();
            ((ISupportInitialize)txtSearchCriteria).EndInit();
            ((ISupportInitialize)btnSearch).EndInit();
            ((ISupportInitialize)gvSearchResults.MasterTemplate).EndInit();
            ((ISupportInitialize)gvSearchResults).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
