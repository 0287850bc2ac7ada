namespace MelviDex.Maintenance
{
    partial class FrmMaintPsMapList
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdNewRecord = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdEditMapping = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdDeleteRecord = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.mnuNewProfile = new Telerik.WinControls.UI.CommandBarButton();
            this.mnuEditProfileMap = new Telerik.WinControls.UI.CommandBarButton();
            this.mnuSetDefaultProfile = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdExportToExcel = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.ssStatusBar = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
            this.cmbProfile = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(1002, 30);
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
            this.cmdNewRecord,
            this.cmdEditMapping,
            this.cmdSave,
            this.cmdDeleteRecord,
            this.commandBarSeparator1,
            this.mnuNewProfile,
            this.mnuEditProfileMap,
            this.mnuSetDefaultProfile,
            this.cmdExportToExcel,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdNewRecord
            // 
            this.cmdNewRecord.AccessibleDescription = "New Record";
            this.cmdNewRecord.AccessibleName = "New Record";
            this.cmdNewRecord.DisplayName = "New Record";
            this.cmdNewRecord.DrawText = true;
            this.cmdNewRecord.Image = global::MelviDex.Properties.Resources.NewCardHS1;
            this.cmdNewRecord.Name = "cmdNewRecord";
            this.cmdNewRecord.Text = "New Mapping";
            this.cmdNewRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdNewRecord.ToolTipText = "Create a new entry";
            this.cmdNewRecord.Click += new System.EventHandler(this.CmdNewRecordClick);
            // 
            // cmdEditMapping
            // 
            this.cmdEditMapping.AccessibleDescription = "Edit Record";
            this.cmdEditMapping.AccessibleName = "Edit Record";
            this.cmdEditMapping.DisplayName = "Edit Record";
            this.cmdEditMapping.DrawText = true;
            this.cmdEditMapping.Image = global::MelviDex.Properties.Resources.EditInformationHS;
            this.cmdEditMapping.Name = "cmdEditMapping";
            this.cmdEditMapping.Text = "Edit Mappings";
            this.cmdEditMapping.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEditMapping.ToolTipText = "Edit the selected item";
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
            this.cmdSave.Click += new System.EventHandler(this.CmdSaveClick);
            // 
            // cmdDeleteRecord
            // 
            this.cmdDeleteRecord.AccessibleDescription = "Deactivate an existing record";
            this.cmdDeleteRecord.AccessibleName = "Deactivate Record";
            this.cmdDeleteRecord.DisplayName = "Deactivate Record";
            this.cmdDeleteRecord.DrawText = true;
            this.cmdDeleteRecord.Image = global::MelviDex.Properties.Resources.DeleteHS;
            this.cmdDeleteRecord.Name = "cmdDeleteRecord";
            this.cmdDeleteRecord.Text = "Deactivate Mapping";
            this.cmdDeleteRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdDeleteRecord.ToolTipText = "Deactivate the selected item";
            this.cmdDeleteRecord.Click += new System.EventHandler(this.CmdDeleteRecordClick);
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // mnuNewProfile
            // 
            this.mnuNewProfile.DisplayName = "New Profile";
            this.mnuNewProfile.DrawText = true;
            this.mnuNewProfile.Image = global::MelviDex.Properties.Resources.NewCardHS;
            this.mnuNewProfile.Name = "mnuNewProfile";
            this.mnuNewProfile.Text = "New Profile Map";
            this.mnuNewProfile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mnuNewProfile.Click += new System.EventHandler(this.mnuNewProfile_Click);
            // 
            // mnuEditProfileMap
            // 
            this.mnuEditProfileMap.DisplayName = "Edit Profile Map";
            this.mnuEditProfileMap.DrawText = true;
            this.mnuEditProfileMap.Image = global::MelviDex.Properties.Resources.EditInformationHS;
            this.mnuEditProfileMap.Name = "mnuEditProfileMap";
            this.mnuEditProfileMap.Text = "Edit Profile Map";
            this.mnuEditProfileMap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mnuEditProfileMap.Click += new System.EventHandler(this.mnuEditProfileMap_Click);
            // 
            // mnuSetDefaultProfile
            // 
            this.mnuSetDefaultProfile.DisplayName = "Set Default Profile";
            this.mnuSetDefaultProfile.DrawText = true;
            this.mnuSetDefaultProfile.Image = global::MelviDex.Properties.Resources.DeleteHS;
            this.mnuSetDefaultProfile.Name = "mnuSetDefaultProfile";
            this.mnuSetDefaultProfile.Text = "Set As Default Profile";
            this.mnuSetDefaultProfile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mnuSetDefaultProfile.Click += new System.EventHandler(this.mnuSetDefaultProfile_Click);
            // 
            // cmdExportToExcel
            // 
            this.cmdExportToExcel.DisplayName = "Export To Excel";
            this.cmdExportToExcel.DrawText = true;
            this.cmdExportToExcel.Image = global::MelviDex.Properties.Resources.ExportToExcel_16x;
            this.cmdExportToExcel.Name = "cmdExportToExcel";
            this.cmdExportToExcel.Text = "Export XLS ";
            this.cmdExportToExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdExportToExcel.Click += new System.EventHandler(this.cmdExportToExcel_Click);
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
            // ssStatusBar
            // 
            this.ssStatusBar.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblEditStatus});
            this.ssStatusBar.Location = new System.Drawing.Point(0, 485);
            this.ssStatusBar.Name = "ssStatusBar";
            this.ssStatusBar.Size = new System.Drawing.Size(1002, 26);
            this.ssStatusBar.TabIndex = 3;
            this.ssStatusBar.Text = "radStatusStrip1";
            // 
            // lblEditStatus
            // 
            this.lblEditStatus.Image = global::MelviDex.Properties.Resources.WarningHS;
            this.lblEditStatus.Name = "lblEditStatus";
            this.ssStatusBar.SetSpring(this.lblEditStatus, false);
            this.lblEditStatus.Text = "Modified";
            this.lblEditStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lblEditStatus.TextWrap = true;
            // 
            // gvSearchResults
            // 
            this.gvSearchResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gvSearchResults.Location = new System.Drawing.Point(0, 89);
            // 
            // 
            // 
            this.gvSearchResults.MasterTemplate.AllowAddNewRow = false;
            this.gvSearchResults.MasterTemplate.AllowCellContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowColumnChooser = false;
            this.gvSearchResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
            this.gvSearchResults.MasterTemplate.EnableGrouping = false;
            this.gvSearchResults.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            this.gvSearchResults.MasterTemplate.ShowFilteringRow = false;
            this.gvSearchResults.MasterTemplate.ShowGroupedColumns = true;
            this.gvSearchResults.MasterTemplate.ShowHeaderCellButtons = true;
            this.gvSearchResults.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvSearchResults.Name = "gvSearchResults";
            this.gvSearchResults.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gvSearchResults.ReadOnly = true;
            this.gvSearchResults.ShowHeaderCellButtons = true;
            this.gvSearchResults.Size = new System.Drawing.Size(1002, 396);
            this.gvSearchResults.TabIndex = 0;
            this.gvSearchResults.ThemeName = "Windows7";
            this.gvSearchResults.ViewRowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.GvSearchResultsViewRowFormatting);
            this.gvSearchResults.UserAddedRow += new Telerik.WinControls.UI.GridViewRowEventHandler(this.GvSearchResultsUserAddedRow);
            this.gvSearchResults.UserDeletingRow += new Telerik.WinControls.UI.GridViewRowCancelEventHandler(this.GvSearchResultsUserDeletingRow);
            this.gvSearchResults.SortChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gvSearchResults_SortChanged);
            // 
            // cmbProfile
            // 
            this.cmbProfile.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbProfile.LimitToText = false;
            this.cmbProfile.Location = new System.Drawing.Point(138, 48);
            this.cmbProfile.Name = "cmbProfile";
            this.cmbProfile.Size = new System.Drawing.Size(249, 20);
            this.cmbProfile.TabIndex = 4;
            this.cmbProfile.Text = "mbguiDropDownList1";
            this.cmbProfile.ThemeName = "Windows7";
            this.cmbProfile.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbProfile_SelectedIndexChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel1.Location = new System.Drawing.Point(13, 49);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(121, 18);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "Process Server Profile";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.FileName = "ProcessServerMapping";
            this.saveFileDialog1.Filter = "CSV Files (*.csv)|*.csv";
            this.saveFileDialog1.Title = "Export Process Server Mapping To Excel";
            // 
            // FrmMaintPsMapList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 511);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.cmbProfile);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.ssStatusBar);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmMaintPsMapList";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Maintenance - Process Server Location Mapping";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMaintPsMapListFormClosing);
            this.Load += new System.EventHandler(this.FrmMainPsMapList);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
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
        private Telerik.WinControls.UI.CommandBarButton cmdNewRecord;
        private Telerik.WinControls.UI.CommandBarButton cmdEditMapping;
        private Telerik.WinControls.UI.CommandBarButton cmdDeleteRecord;
        private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
        private Telerik.WinControls.UI.CommandBarButton cmdSave;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.CommandBarButton mnuNewProfile;
        private Telerik.WinControls.UI.CommandBarButton mnuSetDefaultProfile;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList cmbProfile;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.CommandBarButton mnuEditProfileMap;
        private Telerik.WinControls.UI.CommandBarButton cmdExportToExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        private class ProfileMapList
        {
            public string DisplayName { get; set; }
            public RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.ProcessServerMapHeaderItem Profile { get; set; }
        }
    }
}
