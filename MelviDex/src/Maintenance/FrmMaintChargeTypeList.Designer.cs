// The designer body of FrmMaintChargeTypeList: the first commit declares its controls and writes its
// handlers but holds no InitializeComponent. This creates each declared control, lays them out
// as the other maintenance lists are laid out (command bar, filters, grid, status strip) and hooks
// each handler to the event its name and signature name.
namespace MelviDex.Maintenance
{
    partial class FrmMaintChargeTypeList
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdNewRecord = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdEditRecord = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdDeleteRecord = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.sStripPageNumbers = new Telerik.WinControls.UI.RadStatusStrip();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.chkInactive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.ddlLookupType = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.btnSortUp = new Telerik.WinControls.UI.RadButton();
            this.btnSortDown = new Telerik.WinControls.UI.RadButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdOverrideProcessServer = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdOverrideClient = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.radGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] { this.commandBarRowElement1 });
            this.radCommandBar1.Size = new System.Drawing.Size(836, 30);
            this.radCommandBar1.TabIndex = 0;
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] { this.commandBarStripElement1 });
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "Charge Type List";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] { this.cmdNewRecord, this.cmdEditRecord, this.cmdDeleteRecord, this.commandBarSeparator1, this.cmdOverrideProcessServer, this.cmdOverrideClient, this.commandBarSeparator2, this.cmdClose });
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            // 
            // cmdNewRecord
            // 
            this.cmdNewRecord.DisplayName = "New Charge Type";
            this.cmdNewRecord.DrawText = true;
            this.cmdNewRecord.Image = global::MelviDex.Properties.Resources.NewCardHS1;
            this.cmdNewRecord.Name = "cmdNewRecord";
            this.cmdNewRecord.Text = "New Charge Type";
            this.cmdNewRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdNewRecord.Click += this.CmdNewDataClick;
            // 
            // cmdEditRecord
            // 
            this.cmdEditRecord.DisplayName = "Edit Charge Type";
            this.cmdEditRecord.DrawText = true;
            this.cmdEditRecord.Image = global::MelviDex.Properties.Resources.EditInformationHS;
            this.cmdEditRecord.Name = "cmdEditRecord";
            this.cmdEditRecord.Text = "Edit Charge Type";
            this.cmdEditRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEditRecord.Click += this.CmdEditDataClick;
            // 
            // cmdDeleteRecord
            // 
            this.cmdDeleteRecord.DisplayName = "Deactivate Charge Type";
            this.cmdDeleteRecord.DrawText = true;
            this.cmdDeleteRecord.Image = global::MelviDex.Properties.Resources.DeleteHS;
            this.cmdDeleteRecord.Name = "cmdDeleteRecord";
            this.cmdDeleteRecord.Text = "Deactivate Charge Type";
            this.cmdDeleteRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdDeleteRecord.Click += this.CmdDeleteDataClick;
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // cmdOverrideProcessServer
            // 
            this.cmdOverrideProcessServer.DisplayName = "Process Server Charges";
            this.cmdOverrideProcessServer.DrawText = true;
            this.cmdOverrideProcessServer.Name = "cmdOverrideProcessServer";
            this.cmdOverrideProcessServer.Text = "Process Server Charges";
            this.cmdOverrideProcessServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdOverrideProcessServer.Click += this.cmdOverrideProcessServer_Click;
            // 
            // cmdOverrideClient
            // 
            this.cmdOverrideClient.DisplayName = "Client Charges";
            this.cmdOverrideClient.DrawText = true;
            this.cmdOverrideClient.Name = "cmdOverrideClient";
            this.cmdOverrideClient.Text = "Client Charges";
            this.cmdOverrideClient.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdOverrideClient.Click += this.cmdOverrideClient_Click;
            // 
            // commandBarSeparator2
            // 
            this.commandBarSeparator2.Name = "commandBarSeparator2";
            this.commandBarSeparator2.VisibleInOverflowMenu = false;
            // 
            // cmdClose
            // 
            this.cmdClose.DisplayName = "Close Form";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close Form";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.Click += this.CmdCloseClick;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.ddlLookupType);
            this.radGroupBox1.Controls.Add(this.chkInactive);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.btnSortUp);
            this.radGroupBox1.Controls.Add(this.btnSortDown);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox1.HeaderText = "Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 30);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(836, 76);
            this.radGroupBox1.TabIndex = 1;
            this.radGroupBox1.Text = "Filters";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(14, 22);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(80, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Charge Group";
            // 
            // ddlLookupType
            // 
            this.ddlLookupType.Location = new System.Drawing.Point(100, 20);
            this.ddlLookupType.Name = "ddlLookupType";
            this.ddlLookupType.Size = new System.Drawing.Size(220, 20);
            this.ddlLookupType.TabIndex = 1;
            this.ddlLookupType.SelectedIndexChanged += this.DdlLookupTypeSelectedIndexChanged;
            // 
            // chkInactive
            // 
            this.chkInactive.Location = new System.Drawing.Point(14, 50);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(110, 18);
            this.chkInactive.TabIndex = 2;
            this.chkInactive.Text = "Include Inactives";
            this.chkInactive.ToggleStateChanged += this.ChkInactiveToggleStateChanged;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(600, 23);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(65, 18);
            this.radLabel2.TabIndex = 3;
            this.radLabel2.Text = "Sort Order";
            // 
            // btnSortUp
            // 
            this.btnSortUp.Location = new System.Drawing.Point(670, 20);
            this.btnSortUp.Name = "btnSortUp";
            this.btnSortUp.Size = new System.Drawing.Size(60, 24);
            this.btnSortUp.TabIndex = 4;
            this.btnSortUp.Text = "Up";
            this.btnSortUp.Click += this.BtnSortUpClick;
            // 
            // btnSortDown
            // 
            this.btnSortDown.Location = new System.Drawing.Point(735, 20);
            this.btnSortDown.Name = "btnSortDown";
            this.btnSortDown.Size = new System.Drawing.Size(60, 24);
            this.btnSortDown.TabIndex = 5;
            this.btnSortDown.Text = "Down";
            this.btnSortDown.Click += this.BtnSortDownClick;
            // 
            // gvSearchResults
            // 
            this.gvSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSearchResults.Location = new System.Drawing.Point(0, 106);
            this.gvSearchResults.MasterTemplate.AllowAddNewRow = false;
            this.gvSearchResults.MasterTemplate.AllowDeleteRow = false;
            this.gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
            this.gvSearchResults.Name = "gvSearchResults";
            this.gvSearchResults.ReadOnly = false;
            this.gvSearchResults.ShowGroupPanel = false;
            this.gvSearchResults.Size = new System.Drawing.Size(836, 381);
            this.gvSearchResults.TabIndex = 2;
            this.gvSearchResults.CellDoubleClick += this.GvSearchResultsCellDoubleClick;
            this.gvSearchResults.SelectionChanged += this.GvSearchResultsSelectionChanged;
            // 
            // sStripPageNumbers
            // 
            this.sStripPageNumbers.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sStripPageNumbers.Location = new System.Drawing.Point(0, 487);
            this.sStripPageNumbers.Name = "sStripPageNumbers";
            this.sStripPageNumbers.Size = new System.Drawing.Size(836, 24);
            this.sStripPageNumbers.TabIndex = 3;
            // 
            // FrmMaintChargeTypeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 511);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.sStripPageNumbers);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmMaintChargeTypeList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Maintenance - Charge Type List";
            this.ThemeName = "Windows7";
            this.Load += this.FrmMaintChargeTypeListLoad;
            this.Shown += this.FrmMaintWorkOrderAttributeListShown;
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
