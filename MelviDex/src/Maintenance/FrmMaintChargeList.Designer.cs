namespace MelviDex.Maintenance
{
    partial class FrmMaintChargeList
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintChargeList));
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdEditMapping = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.ssStatusBar = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblChargeDetail = new Telerik.WinControls.UI.RadLabel();
            this.ddlChargeItem = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblChargeDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlChargeItem)).BeginInit();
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
            this.cmdEditMapping,
            this.cmdSave,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdEditMapping
            // 
            this.cmdEditMapping.AccessibleDescription = "Edit Record";
            this.cmdEditMapping.AccessibleName = "Edit Record";
            this.cmdEditMapping.DisplayName = "Edit Record";
            this.cmdEditMapping.DrawText = true;
            this.cmdEditMapping.Image = global::MelviDex.Properties.Resources.EditInformationHS;
            this.cmdEditMapping.Name = "cmdEditMapping";
            this.cmdEditMapping.Text = "Edit";
            this.cmdEditMapping.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEditMapping.ToolTipText = "Edit the selected item";
            this.cmdEditMapping.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdEditMapping.Click += new System.EventHandler(this.CmdEditMappingClick);
            // 
            // cmdSave
            // 
            this.cmdSave.AccessibleDescription = "Save Records";
            this.cmdSave.AccessibleName = "Save Records";
            this.cmdSave.DisplayName = "Save Changes";
            this.cmdSave.DrawText = true;
            this.cmdSave.FlipText = false;
            this.cmdSave.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "Save Changes";
            this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSave.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdSave.Click += new System.EventHandler(this.CmdSaveClick);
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
            this.cmdClose.Click += new System.EventHandler(this.CmdCloseClick);
            // 
            // ssStatusBar
            // 
            this.ssStatusBar.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblEditStatus});
            this.ssStatusBar.Location = new System.Drawing.Point(0, 487);
            this.ssStatusBar.Name = "ssStatusBar";
            this.ssStatusBar.Size = new System.Drawing.Size(836, 24);
            this.ssStatusBar.TabIndex = 3;
            this.ssStatusBar.Text = "radStatusStrip1";
            // 
            // lblEditStatus
            // 
            this.lblEditStatus.AccessibleDescription = "Modified";
            this.lblEditStatus.AccessibleName = "Modified";
            this.lblEditStatus.Image = global::MelviDex.Properties.Resources.WarningHS;
            this.lblEditStatus.Name = "lblEditStatus";
            this.ssStatusBar.SetSpring(this.lblEditStatus, false);
            this.lblEditStatus.Text = "Modified";
            this.lblEditStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lblEditStatus.TextWrap = true;
            this.lblEditStatus.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // gvSearchResults
            // 
            this.gvSearchResults.EnableFastScrolling = true;
            this.gvSearchResults.EnableHotTracking = false;
            this.gvSearchResults.Location = new System.Drawing.Point(0, 106);
            // 
            // 
            // 
            this.gvSearchResults.MasterTemplate.AllowAddNewRow = false;
            this.gvSearchResults.MasterTemplate.AllowCellContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowColumnChooser = false;
            this.gvSearchResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
            this.gvSearchResults.MasterTemplate.EnableGrouping = false;
            this.gvSearchResults.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.CellSelect;
            this.gvSearchResults.MasterTemplate.ShowFilteringRow = false;
            this.gvSearchResults.MasterTemplate.ShowGroupedColumns = true;
            this.gvSearchResults.MasterTemplate.ShowHeaderCellButtons = true;
            this.gvSearchResults.Name = "gvSearchResults";
            this.gvSearchResults.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gvSearchResults.ReadOnly = true;
            // 
            // 
            // 
            this.gvSearchResults.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gvSearchResults.ShowHeaderCellButtons = true;
            this.gvSearchResults.Size = new System.Drawing.Size(836, 381);
            this.gvSearchResults.TabIndex = 0;
            this.gvSearchResults.ThemeName = "Windows7";
            this.gvSearchResults.ViewRowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.GvSearchResultsViewRowFormatting);
            this.gvSearchResults.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.GvSearchResultsCellFormatting);
            this.gvSearchResults.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.GvSearchResultsCellEditorInitialized);
            this.gvSearchResults.ValueChanged += new System.EventHandler(this.gvSearchResults_ValueChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox1.Controls.Add(this.lblChargeDetail);
            this.radGroupBox1.Controls.Add(this.ddlChargeItem);
            this.radGroupBox1.HeaderText = "Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(3, 36);
            this.radGroupBox1.Name = "radGroupBox1";
            // 
            // 
            // 
            this.radGroupBox1.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox1.Size = new System.Drawing.Size(833, 64);
            this.radGroupBox1.TabIndex = 4;
            this.radGroupBox1.Text = "Filters";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // lblChargeDetail
            // 
            this.lblChargeDetail.Location = new System.Drawing.Point(36, 18);
            this.lblChargeDetail.Name = "lblChargeDetail";
            this.lblChargeDetail.Size = new System.Drawing.Size(72, 16);
            this.lblChargeDetail.TabIndex = 3;
            this.lblChargeDetail.Text = "Charge Item:";
            this.lblChargeDetail.ThemeName = "Windows7";
            // 
            // ddlChargeItem
            // 
            this.ddlChargeItem.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlChargeItem.LimitToText = false;
            this.ddlChargeItem.Location = new System.Drawing.Point(36, 34);
            this.ddlChargeItem.Name = "ddlChargeItem";
            this.ddlChargeItem.Size = new System.Drawing.Size(336, 20);
            this.ddlChargeItem.TabIndex = 2;
            this.ddlChargeItem.ThemeName = "Windows7";
            this.ddlChargeItem.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdlChargeItemSelectedIndexChanged);
            this.ddlChargeItem.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.DdlChargeItemSelectedIndexChanging);
            // 
            // FrmMaintChargeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 511);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.ssStatusBar);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmMaintChargeList";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Maintenance - Charge Types";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMaintChargeListFormClosing);
            this.Load += new System.EventHandler(this.FrmMaintChargeListLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblChargeDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlChargeItem)).EndInit();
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
        private Telerik.WinControls.UI.RadStatusStrip ssStatusBar;
        private Telerik.WinControls.UI.RadGridView gvSearchResults;
        private Telerik.WinControls.UI.CommandBarButton cmdEditMapping;
        private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
        private Telerik.WinControls.UI.CommandBarButton cmdSave;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlChargeItem;
        private Telerik.WinControls.UI.RadLabel lblChargeDetail;
    }
}
