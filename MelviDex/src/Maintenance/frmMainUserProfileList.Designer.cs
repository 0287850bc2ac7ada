namespace MelviDex.Maintenance
{
    partial class FrmMainUserProfileList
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
            this.cmdNewProcessServer = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdEditProcessServer = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdDeleteProcessServer = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.sStripPageNumbers = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblProcessServerName = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.chkOfficeUser = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkOfficeManager = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkAdministrator = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkProcessServer = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.chkInactive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtSearchCriteria = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.btnSearch = new Telerik.WinControls.UI.RadButton();
            this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcessServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdministrator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(831, 55);
            this.radCommandBar1.TabIndex = 0;
            this.radCommandBar1.Text = "ClientMaintenance";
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
            this.cmdNewProcessServer,
            this.cmdEditProcessServer,
            this.cmdDeleteProcessServer,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdNewProcessServer
            // 
            this.cmdNewProcessServer.AccessibleDescription = "New Process Server";
            this.cmdNewProcessServer.AccessibleName = "New Process Server";
            this.cmdNewProcessServer.DisplayName = "New Process Server";
            this.cmdNewProcessServer.DrawText = true;
            this.cmdNewProcessServer.Image = global::MelviDex.Properties.Resources.NewCardHS1;
            this.cmdNewProcessServer.Name = "cmdNewProcessServer";
            this.cmdNewProcessServer.Text = "New User ";
            this.cmdNewProcessServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdNewProcessServer.ToolTipText = "Create a new Client";
            this.cmdNewProcessServer.Click += new System.EventHandler(this.CmdNewDataClick);
            // 
            // cmdEditProcessServer
            // 
            this.cmdEditProcessServer.AccessibleDescription = "Edit Process Server";
            this.cmdEditProcessServer.AccessibleName = "Edit Process Server";
            this.cmdEditProcessServer.DisplayName = "Edit Process Server";
            this.cmdEditProcessServer.DrawText = true;
            this.cmdEditProcessServer.Image = global::MelviDex.Properties.Resources.EditInformationHS;
            this.cmdEditProcessServer.Name = "cmdEditProcessServer";
            this.cmdEditProcessServer.Text = "Edit User";
            this.cmdEditProcessServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEditProcessServer.ToolTipText = "Edit the selected process server";
            this.cmdEditProcessServer.Click += new System.EventHandler(this.CmdEditDataClick);
            // 
            // cmdDeleteProcessServer
            // 
            this.cmdDeleteProcessServer.AccessibleDescription = "Deactivate an existing process server";
            this.cmdDeleteProcessServer.AccessibleName = "Deactivate Process Server";
            this.cmdDeleteProcessServer.DisplayName = "Deactivate Process Server";
            this.cmdDeleteProcessServer.DrawText = true;
            this.cmdDeleteProcessServer.Image = global::MelviDex.Properties.Resources.DeleteHS;
            this.cmdDeleteProcessServer.Name = "cmdDeleteProcessServer";
            this.cmdDeleteProcessServer.Text = "Deactivate User";
            this.cmdDeleteProcessServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdDeleteProcessServer.ToolTipText = "Deactivate the selected process server";
            this.cmdDeleteProcessServer.Click += new System.EventHandler(this.CmdDeleteDataClick);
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
            this.sStripPageNumbers.Size = new System.Drawing.Size(831, 26);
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
            this.radGroupBox1.Controls.Add(this.chkOfficeUser);
            this.radGroupBox1.Controls.Add(this.chkOfficeManager);
            this.radGroupBox1.Controls.Add(this.chkAdministrator);
            this.radGroupBox1.Controls.Add(this.chkClient);
            this.radGroupBox1.Controls.Add(this.chkProcessServer);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.chkInactive);
            this.radGroupBox1.Controls.Add(this.txtSearchCriteria);
            this.radGroupBox1.Controls.Add(this.btnSearch);
            this.radGroupBox1.Controls.Add(this.lblProcessServerName);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox1.HeaderText = "Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 55);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox1.Size = new System.Drawing.Size(831, 98);
            this.radGroupBox1.TabIndex = 1;
            this.radGroupBox1.Text = "Filters";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // chkOfficeUser
            // 
            this.chkOfficeUser.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOfficeUser.Location = new System.Drawing.Point(601, 37);
            this.chkOfficeUser.Name = "chkOfficeUser";
            this.chkOfficeUser.Size = new System.Drawing.Size(77, 16);
            this.chkOfficeUser.TabIndex = 19;
            this.chkOfficeUser.Text = "Office User";
            this.chkOfficeUser.ThemeName = "Windows7";
            this.chkOfficeUser.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkOfficeManager
            // 
            this.chkOfficeManager.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOfficeManager.Location = new System.Drawing.Point(601, 19);
            this.chkOfficeManager.Name = "chkOfficeManager";
            this.chkOfficeManager.Size = new System.Drawing.Size(98, 16);
            this.chkOfficeManager.TabIndex = 18;
            this.chkOfficeManager.Text = "Office Manager";
            this.chkOfficeManager.ThemeName = "Windows7";
            this.chkOfficeManager.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkAdministrator
            // 
            this.chkAdministrator.Location = new System.Drawing.Point(490, 19);
            this.chkAdministrator.Name = "chkAdministrator";
            this.chkAdministrator.Size = new System.Drawing.Size(87, 16);
            this.chkAdministrator.TabIndex = 17;
            this.chkAdministrator.Text = "Administrator";
            this.chkAdministrator.ThemeName = "Windows7";
            // 
            // chkClient
            // 
            this.chkClient.Location = new System.Drawing.Point(490, 55);
            this.chkClient.Name = "chkClient";
            this.chkClient.Size = new System.Drawing.Size(49, 16);
            this.chkClient.TabIndex = 16;
            this.chkClient.Text = "Client";
            this.chkClient.ThemeName = "Windows7";
            this.chkClient.Visible = false;
            // 
            // chkProcessServer
            // 
            this.chkProcessServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProcessServer.Location = new System.Drawing.Point(490, 37);
            this.chkProcessServer.Name = "chkProcessServer";
            this.chkProcessServer.Size = new System.Drawing.Size(97, 16);
            this.chkProcessServer.TabIndex = 15;
            this.chkProcessServer.Text = "Process Server";
            this.chkProcessServer.ThemeName = "Windows7";
            this.chkProcessServer.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(411, 19);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(60, 16);
            this.radLabel1.TabIndex = 14;
            this.radLabel1.Text = "User Role:";
            this.radLabel1.ThemeName = "Windows7";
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
            this.txtSearchCriteria.Size = new System.Drawing.Size(369, 20);
            this.txtSearchCriteria.TabIndex = 0;
            this.txtSearchCriteria.ThemeName = "Windows7";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::MelviDex.Properties.Resources.FindHS;
            this.btnSearch.Location = new System.Drawing.Point(728, 29);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(95, 24);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "&Search";
            this.btnSearch.ThemeName = "Windows7";
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // gvSearchResults
            // 
            this.gvSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSearchResults.EnableHotTracking = false;
            this.gvSearchResults.Location = new System.Drawing.Point(0, 153);
            // 
            // gvSearchResults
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
            this.gvSearchResults.Size = new System.Drawing.Size(831, 332);
            this.gvSearchResults.TabIndex = 0;
            this.gvSearchResults.ThemeName = "Windows7";
            this.gvSearchResults.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.GvSearchResultsCellFormatting);
            this.gvSearchResults.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.GvSearchResultsCellDoubleClick);
            // 
            // FrmMainUserProfileList
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 511);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.sStripPageNumbers);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmMainUserProfileList";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Maintenance - User List";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmMaintClientListLoad);
            this.Shown += new System.EventHandler(this.FrmMaintProcessServerListShown);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcessServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdministrator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).EndInit();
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
        private Telerik.WinControls.UI.CommandBarButton cmdNewProcessServer;
        private Telerik.WinControls.UI.CommandBarButton cmdEditProcessServer;
        private Telerik.WinControls.UI.CommandBarButton cmdDeleteProcessServer;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkInactive;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkOfficeUser;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkOfficeManager;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkAdministrator;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkClient;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkProcessServer;
        private Telerik.WinControls.UI.RadLabel radLabel1;
    }
}
