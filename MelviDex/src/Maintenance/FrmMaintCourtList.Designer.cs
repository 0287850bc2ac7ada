namespace MelviDex.Maintenance
{
    partial class FrmMaintCourtList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdNewCourt = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdEditCourt = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdDeleteRecord = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.sStripPageNumbers = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblProcessServerName = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.chkInactive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtSearchCriteria = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.btnSearch = new Telerik.WinControls.UI.RadButton();
            this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
            this.pnlSelectAndClose = new Telerik.WinControls.UI.RadPanel();
            this.btnSelectAndClose = new Telerik.WinControls.UI.RadButton();
            this.ddlStateList = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcessServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSelectAndClose)).BeginInit();
            this.pnlSelectAndClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAndClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlStateList)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(836, 30);
            this.radCommandBar1.TabIndex = 0;
            this.radCommandBar1.Text = "Court Maintenance";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "Client Menu";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdNewCourt,
            this.cmdEditCourt,
            this.cmdDeleteRecord,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdNewCourt
            // 
            this.cmdNewCourt.AccessibleDescription = "New Record";
            this.cmdNewCourt.AccessibleName = "New Record";
            this.cmdNewCourt.DisplayName = "New Record";
            this.cmdNewCourt.DrawText = true;
            this.cmdNewCourt.Image = global::MelviDex.Properties.Resources.NewCardHS1;
            this.cmdNewCourt.Name = "cmdNewCourt";
            this.cmdNewCourt.Text = "New Court";
            this.cmdNewCourt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdNewCourt.ToolTipText = "Create a new entry";
            this.cmdNewCourt.Click += new System.EventHandler(this.CmdNewDataClick);
            // 
            // cmdEditCourt
            // 
            this.cmdEditCourt.AccessibleDescription = "Edit Record";
            this.cmdEditCourt.AccessibleName = "Edit Record";
            this.cmdEditCourt.DisplayName = "Edit Record";
            this.cmdEditCourt.DrawText = true;
            this.cmdEditCourt.Image = global::MelviDex.Properties.Resources.EditInformationHS;
            this.cmdEditCourt.Name = "cmdEditCourt";
            this.cmdEditCourt.Text = "Edit Court";
            this.cmdEditCourt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEditCourt.ToolTipText = "Edit the selected item";
            this.cmdEditCourt.Click += new System.EventHandler(this.CmdEditDataClick);
            // 
            // cmdDeleteRecord
            // 
            this.cmdDeleteRecord.AccessibleDescription = "Deactivate an existing record";
            this.cmdDeleteRecord.AccessibleName = "Deactivate Record";
            this.cmdDeleteRecord.DisplayName = "Deactivate Record";
            this.cmdDeleteRecord.DrawText = true;
            this.cmdDeleteRecord.Image = global::MelviDex.Properties.Resources.DeleteHS;
            this.cmdDeleteRecord.Name = "cmdDeleteRecord";
            this.cmdDeleteRecord.Text = "Deactivate Court";
            this.cmdDeleteRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdDeleteRecord.ToolTipText = "Deactivate the selected item";
            this.cmdDeleteRecord.Click += new System.EventHandler(this.CmdDeleteDataClick);
            // 
            // cmdClose
            // 
            this.cmdClose.DisplayName = "Close Form";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close Form";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.ToolTipText = "Close the form";
            this.cmdClose.Click += new System.EventHandler(this.CmdCloseClick);
            // 
            // sStripPageNumbers
            // 
            this.sStripPageNumbers.Location = new System.Drawing.Point(0, 485);
            this.sStripPageNumbers.Name = "sStripPageNumbers";
            this.sStripPageNumbers.Size = new System.Drawing.Size(836, 26);
            this.sStripPageNumbers.TabIndex = 3;
            this.sStripPageNumbers.Text = "radStatusStrip1";
            // 
            // lblProcessServerName
            // 
            this.lblProcessServerName.Location = new System.Drawing.Point(14, 19);
            this.lblProcessServerName.Name = "lblProcessServerName";
            this.lblProcessServerName.Size = new System.Drawing.Size(82, 16);
            this.lblProcessServerName.TabIndex = 0;
            this.lblProcessServerName.Text = "Search Criteria";
            this.lblProcessServerName.ThemeName = "Windows7";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.ddlStateList);
            this.radGroupBox1.Controls.Add(this.chkInactive);
            this.radGroupBox1.Controls.Add(this.txtSearchCriteria);
            this.radGroupBox1.Controls.Add(this.btnSearch);
            this.radGroupBox1.Controls.Add(this.lblProcessServerName);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox1.HeaderText = "Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 30);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox1.Size = new System.Drawing.Size(836, 76);
            this.radGroupBox1.TabIndex = 1;
            this.radGroupBox1.Text = "Filters";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // chkInactive
            // 
            this.chkInactive.Location = new System.Drawing.Point(14, 54);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(103, 18);
            this.chkInactive.TabIndex = 7;
            this.chkInactive.Text = "Include Inactives";
            // 
            // txtSearchCriteria
            // 
            this.txtSearchCriteria.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtSearchCriteria.Location = new System.Drawing.Point(14, 33);
            this.txtSearchCriteria.MaxLength = 150;
            this.txtSearchCriteria.Name = "txtSearchCriteria";
            this.txtSearchCriteria.RootElement.UseDefaultDisabledPaint = false;
            this.txtSearchCriteria.Size = new System.Drawing.Size(397, 20);
            this.txtSearchCriteria.TabIndex = 0;
            this.txtSearchCriteria.ThemeName = "Windows7";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::MelviDex.Properties.Resources.FindHS;
            this.btnSearch.Location = new System.Drawing.Point(728, 29);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(95, 24);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.ThemeName = "Windows7";
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // gvSearchResults
            // 
            this.gvSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSearchResults.Location = new System.Drawing.Point(0, 106);
            // 
            // 
            // 
            this.gvSearchResults.MasterTemplate.AllowAddNewRow = false;
            this.gvSearchResults.MasterTemplate.AllowCellContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowColumnChooser = false;
            this.gvSearchResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowDeleteRow = false;
            this.gvSearchResults.MasterTemplate.AllowDragToGroup = false;
            this.gvSearchResults.MasterTemplate.AllowEditRow = false;
            this.gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
            this.gvSearchResults.MasterTemplate.EnableGrouping = false;
            this.gvSearchResults.MasterTemplate.ShowFilteringRow = false;
            this.gvSearchResults.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvSearchResults.Name = "gvSearchResults";
            this.gvSearchResults.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gvSearchResults.ReadOnly = true;
            this.gvSearchResults.ShowGroupPanel = false;
            this.gvSearchResults.Size = new System.Drawing.Size(836, 351);
            this.gvSearchResults.TabIndex = 0;
            this.gvSearchResults.ThemeName = "Windows7";
            this.gvSearchResults.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.GvSearchResultsCellDoubleClick);
            this.gvSearchResults.SortChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gvSearchResults_SortChanged);
            // 
            // pnlSelectAndClose
            // 
            this.pnlSelectAndClose.Controls.Add(this.btnSelectAndClose);
            this.pnlSelectAndClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelectAndClose.Location = new System.Drawing.Point(0, 457);
            this.pnlSelectAndClose.Name = "pnlSelectAndClose";
            this.pnlSelectAndClose.Size = new System.Drawing.Size(836, 28);
            this.pnlSelectAndClose.TabIndex = 4;
            this.pnlSelectAndClose.ThemeName = "Windows7";
            // 
            // btnSelectAndClose
            // 
            this.btnSelectAndClose.Location = new System.Drawing.Point(674, 2);
            this.btnSelectAndClose.Name = "btnSelectAndClose";
            this.btnSelectAndClose.Size = new System.Drawing.Size(139, 24);
            this.btnSelectAndClose.TabIndex = 0;
            this.btnSelectAndClose.Text = "Select Court and Close";
            this.btnSelectAndClose.ThemeName = "Windows7";
            this.btnSelectAndClose.Click += new System.EventHandler(this.btnSelectAndClose_Click);
            // 
            // ddlStateList
            // 
            this.ddlStateList.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlStateList.LimitToText = false;
            this.ddlStateList.Location = new System.Drawing.Point(436, 32);
            this.ddlStateList.Name = "ddlStateList";
            this.ddlStateList.Size = new System.Drawing.Size(237, 20);
            this.ddlStateList.TabIndex = 1;
            this.ddlStateList.ThemeName = "Windows7";
            // 
            // FrmMaintCourtList
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 511);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.pnlSelectAndClose);
            this.Controls.Add(this.sStripPageNumbers);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmMaintCourtList";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Maintenance - Court List";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmMaintCourtLoad);
            this.Shown += new System.EventHandler(this.FrmMaintCourtListShown);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcessServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSelectAndClose)).EndInit();
            this.pnlSelectAndClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAndClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlStateList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.RadStatusStrip sStripPageNumbers;
        private Telerik.WinControls.UI.RadLabel lblProcessServerName;
        private Telerik.WinControls.UI.RadButton btnSearch;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtSearchCriteria;
        private Telerik.WinControls.UI.RadGridView gvSearchResults;
        private Telerik.WinControls.UI.CommandBarButton cmdNewCourt;
        private Telerik.WinControls.UI.CommandBarButton cmdEditCourt;
        private Telerik.WinControls.UI.CommandBarButton cmdDeleteRecord;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkInactive;
        private Telerik.WinControls.UI.RadPanel pnlSelectAndClose;
        private Telerik.WinControls.UI.RadButton btnSelectAndClose;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlStateList;
    }
}
