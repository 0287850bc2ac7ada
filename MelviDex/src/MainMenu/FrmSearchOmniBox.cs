/*
 * Shows quick-search matches in a read-only grid, with one toggle button per result page in the
 * bottom strip. The constructor keeps the search text and the first result set, warns when only
 * part of the matches came back, and then calls PopulateGridPager. That method builds the page
 * buttons once and binds the grid through PopulateGrid. A page click runs the search again through
 * MbSearch for that page, swaps in the new _mResults and rebinds the grid. Double-clicking a row
 * or pressing View Work Order opens the first selected row in a modal FrmWorkOrder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using MelviDex.WorkOrder;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.MainMenu
{
    /// <summary>
    /// Modal list of quick-search matches. It keeps the search text so a page click can run the
    /// same query again for another page.
    /// </summary>
    public class FrmSearchOmniBox : RadForm
    {
        /// <summary>
        /// Set once in the constructor and reused unchanged for every page request, so every page
        /// belongs to the same query.
        /// </summary>
        private readonly string _mSearchText;
        /// <summary>
        /// Replaced on every page click and may become null after one. The page buttons are built
        /// only from the constructor's results and are not rebuilt later.
        /// </summary>
        private SearchOmniBoxResults _mResults;

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdClose;
        private RadGridView gvSearchResults;
        private RadStatusStrip sStripPageNumbers;
        private CommandBarButton cmdViewWorkOrder;

        /// <summary>
        /// Sets up the controls and the Ctrl+Q close shortcut. The public constructor chains here,
        /// so the shortcut exists before the grid is filled.
        /// </summary>
        private FrmSearchOmniBox()
        {
            InitializeComponent();
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = @"Ctrl-q";
        }

        /// <summary>
        /// pResults must not be null, because its TotalRecords is read before any null check.
        /// PopulateGridPager runs last, after the warning has been dismissed.
        /// </summary>
        public FrmSearchOmniBox(string pSearchText, SearchOmniBoxResults pResults) : this()
        {
            _mSearchText = pSearchText;
            _mResults = pResults;

            // The two counts differ when the server sent back only part of the matches. The
            // warning appears before the form is shown.
            if (_mResults.TotalRecords != _mResults.Records)
            {
                // The theme is set before each Show so the message box matches the application
                // theme.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                // The 50 in this text is fixed wording and is not read from Records or MaxRecords.
                RadMessageBox.Show("There are many records with matching criteria.  Only the top 50 will be "
                                  + "shown.  Try to narrow down the criteria.", "TOO MANY RESULTS", MessageBoxButtons.OK,
                    RadMessageIcon.Info);
            }

            PopulateGridPager();
        }

        /// <summary>
        /// Rebuilds all six columns on every call, so it can run again after each page load without
        /// duplicating columns.
        /// </summary>
        private void PopulateGrid()
        {
            // With automatic columns off, the grid shows only the six columns built below, not one
            // column per property of the bound items.
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();

            // Clearing the source first drops the previous rows before the new list is bound.
            gvSearchResults.DataSource = null;
            gvSearchResults.DataSource = _mResults.SearchResults;

            // Each FieldName must match a property name on the bound items, or that column stays
            // blank.
            GridViewTextBoxColumn tpLcWo = new GridViewTextBoxColumn
            {
                Name = "WorkOrderNumber",
                HeaderText = @"WO #",
                FieldName = "WorkOrderNumber",
                MaxLength = 12,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 80
            };
            gvSearchResults.MasterTemplate.Columns.Add(tpLcWo);

            GridViewTextBoxColumn tpLcCaseNumber = new GridViewTextBoxColumn
            {
                Name = "CaseNumber",
                HeaderText = @"Case Number",
                FieldName = "CaseNumber",
                MaxLength = 50,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100
            };
            gvSearchResults.MasterTemplate.Columns.Add(tpLcCaseNumber);

            GridViewTextBoxColumn tpLcFirmNumber = new GridViewTextBoxColumn
            {
                Name = "FirmNumber",
                HeaderText = @"Firm Number",
                FieldName = "FirmNumber",
                MaxLength = 50,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100
            };
            gvSearchResults.MasterTemplate.Columns.Add(tpLcFirmNumber);

            GridViewTextBoxColumn tpLcPlaintiff = new GridViewTextBoxColumn
            {
                Name = "Plaintiff",
                HeaderText = @"Plaintiff",
                FieldName = "Plaintiff",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 200
            };
            gvSearchResults.MasterTemplate.Columns.Add(tpLcPlaintiff);

            GridViewTextBoxColumn tpLcDefendant = new GridViewTextBoxColumn
            {
                Name = "Defendant",
                HeaderText = @"Defendant",
                FieldName = "Defendant",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 200
            };
            gvSearchResults.MasterTemplate.Columns.Add(tpLcDefendant);

            // This column's Name is "Status", but it binds to WorkOrderProcessState.
            GridViewTextBoxColumn tpLcStatus = new GridViewTextBoxColumn
            {
                Name = "Status",
                HeaderText = @"Status",
                FieldName = "WorkOrderProcessState",
                MaxLength = 10,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100
            };
            gvSearchResults.MasterTemplate.Columns.Add(tpLcStatus);

        }

        private void PopulateGridPager()
        {
            // Old buttons are cleared first, so a second call does not append a duplicate set.
            sStripPageNumbers.Items.Clear();

            if (_mResults?.SearchResults != null)
            {
                // Converting to double avoids integer division rounding down. For example, 120
                // total with 50 per page gives Ceiling(2.4) = 3 pages.
                var numberOfPages = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(_mResults.TotalRecords) /
                                                                 Convert.ToDouble(_mResults.MaxRecords)));
                // A single page gets no buttons. For example, 50 total with 50 per page gives
                // Ceiling(1.0) = 1, so the strip stays empty while the grid is still filled.
                if (numberOfPages > 1)
                {
                    // Button text counts from 1, while Tag holds the zero-based page index that
                    // goes to the search.
                    for (var x = 1; x <= numberOfPages; x++)
                    {

                        // Tag stores a boxed int, which BtnPageClick unboxes with an (int) cast,
                        // so the two types must stay the same.
                        var btnPage = new RadToggleButtonElement
                        {
                            Text = x.ToString(),
                            Tag = (x - 1)
                        };
                        btnPage.Click += BtnPageClick;
                        sStripPageNumbers.Items.Add(btnPage);
                        // The first button starts on. The other buttons stay off until clicked.
                        if (x == 1)
                        {
                            btnPage.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                        }
                    }
                }
                // The grid is bound after the buttons are built, whether or not any buttons were
                // added.
                PopulateGrid();
            }
            else
            {
                // With no results the strip stays empty and the grid shows no rows.
                gvSearchResults.DataSource = null;
            }
        }

        private void BtnPageClick(object sender, EventArgs e)
        {
            var button = sender as RadToggleButtonElement;
            if (button != null)
            {
                // This is the zero-based index stored in Tag when the buttons were built.
                var pageNumber = (int) button.Tag;

                // Turns off every page button except the clicked one. The clicked button's own
                // state comes from its toggle click.
                foreach (var item in sStripPageNumbers.Items)
                {
                    // This cast relies on the strip holding only the toggle buttons added by
                    // PopulateGridPager.
                    var btn = item as RadToggleButtonElement;

                    var page = (int) btn.Tag;

                    if (pageNumber != page)
                    {
                        btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                }

                // Runs the saved search text again as the current user for the chosen page. The
                // result replaces _mResults.
                var searchApi = new RenneTro.ProcessOrganizerApi.MBWCFAPI.MbSearch(MbApplication.MUser.UserName,
                                                      MbApplication.MUser.UserPassword,
                                                      MbApplication.MUser.SecurityClientId,
                                                      MbGlobals.Mbserveruri);

                // This is a synchronous call on the UI thread, so the form waits until the page
                // arrives. The button count is not recomputed from the new TotalRecords.
                _mResults = searchApi.SearchOmniBox(_mSearchText, pageNumber);

                // A null result empties the grid rather than leaving the previous page's rows on
                // screen.
                if (_mResults?.SearchResults != null)
                {
                    // PopulateGrid rebuilds the columns as well as the rows, so any column widths
                    // the user changed are reset on every page change.
                    PopulateGrid();
                }
                else
                {
                    gvSearchResults.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Wired to the grid's double-click.
        /// </summary>
        private void CmdEditDataClick(object sender, EventArgs e)
        {
            // Shares ViewWorkOrder with the toolbar button, so double-click and button behave the
            // same.
            ViewWorkOrder();
        }

        /// <summary>
        /// Opens a work order only when the first selected row is bound to a SearchOmniBoxItem. No
        /// selection and other row types both show the same prompt.
        /// </summary>
        private void ViewWorkOrder()
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                // The pattern match fails for a null DataBoundItem or for any other type, and both
                // fall through to the prompt.
                if (gvSearchResults.SelectedRows[0].DataBoundItem is SearchOmniBoxItem searchItem)
                {
                    // The work order window is modal and is disposed when it closes.
                    using (var frmWorkOrder = new FrmWorkOrder(searchItem.WorkOrderId))
                    {
                        frmWorkOrder.ShowDialog();
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "Please select a work order to view.",
                        @"Select A Work Order",
                        MessageBoxButtons.OK,
                        RadMessageIcon.Info);
                }
            }
            else
            {
                // This prompt repeats the one above for the case with no selected rows at all.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "Please select a work order to view.",
                    @"Select A Work Order",
                    MessageBoxButtons.OK,
                    RadMessageIcon.Info);
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            // This handler also runs for the Ctrl+Q shortcut registered in the private
            // constructor.
            this.Close();
        }

        private void cmdViewWorkOrder_Click(object sender, EventArgs e)
        {
            ViewWorkOrder();
        }

        protected override void Dispose(bool disposing)
        {
            // After any components are disposed, base.Dispose releases the form and its child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a toolbar with View Work Order and Close Form, a full-size grid with adding,
        /// editing, deleting, grouping and filtering turned off, and the page strip at the bottom.
        /// Double-clicking the grid runs CmdEditDataClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSearchOmniBox));
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdViewWorkOrder = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
            this.sStripPageNumbers = new Telerik.WinControls.UI.RadStatusStrip();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(850, 30);
            this.radCommandBar1.TabIndex = 1;
            this.radCommandBar1.Text = "Court Maintenance";
            this.radCommandBar1.ThemeName = "Windows7";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            this.commandBarRowElement1.Text = "";
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "Client Menu";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdViewWorkOrder,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdViewWorkOrder
            // 
            this.cmdViewWorkOrder.AccessibleDescription = "View Work Order";
            this.cmdViewWorkOrder.AccessibleName = "View Work Order";
            this.cmdViewWorkOrder.DisplayName = "View Work Order";
            this.cmdViewWorkOrder.DrawText = true;
            this.cmdViewWorkOrder.Image = ((System.Drawing.Image)(resources.GetObject("cmdViewWorkOrder.Image")));
            this.cmdViewWorkOrder.Name = "cmdViewWorkOrder";
            this.cmdViewWorkOrder.Text = "View Work Order";
            this.cmdViewWorkOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdViewWorkOrder.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdViewWorkOrder.Click += new System.EventHandler(this.cmdViewWorkOrder_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.AccessibleDescription = "Close Form";
            this.cmdClose.AccessibleName = "Close Form";
            this.cmdClose.DisplayName = "Close Form";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close Form";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.ToolTipText = "Close the form";
            this.cmdClose.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // gvSearchResults
            // 
            this.gvSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSearchResults.Location = new System.Drawing.Point(0, 30);
            // 
            // 
            // 
            this.gvSearchResults.MasterTemplate.AllowAddNewRow = false;
            this.gvSearchResults.MasterTemplate.AllowCellContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowColumnChooser = false;
            this.gvSearchResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowColumnReorder = false;
            this.gvSearchResults.MasterTemplate.AllowDeleteRow = false;
            this.gvSearchResults.MasterTemplate.AllowDragToGroup = false;
            this.gvSearchResults.MasterTemplate.AllowEditRow = false;
            this.gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
            this.gvSearchResults.MasterTemplate.EnableGrouping = false;
            this.gvSearchResults.MasterTemplate.ShowFilteringRow = false;
            this.gvSearchResults.Name = "gvSearchResults";
            this.gvSearchResults.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gvSearchResults.ReadOnly = true;
            this.gvSearchResults.ShowGroupPanel = false;
            this.gvSearchResults.Size = new System.Drawing.Size(850, 465);
            this.gvSearchResults.TabIndex = 2;
            this.gvSearchResults.ThemeName = "Windows7";
            this.gvSearchResults.DoubleClick += new System.EventHandler(this.CmdEditDataClick);
            // 
            // sStripPageNumbers
            // 
            this.sStripPageNumbers.Location = new System.Drawing.Point(0, 495);
            this.sStripPageNumbers.Name = "sStripPageNumbers";
            this.sStripPageNumbers.Size = new System.Drawing.Size(850, 26);
            this.sStripPageNumbers.TabIndex = 1;
            this.sStripPageNumbers.Text = "radStatusStrip1";
            this.sStripPageNumbers.ThemeName = "Windows7";
            // 
            // FrmSearchOmniBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 521);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.sStripPageNumbers);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmSearchOmniBox";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search";
            this.ThemeName = "Windows7";
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
