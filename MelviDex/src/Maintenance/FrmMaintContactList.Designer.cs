namespace MelviDex.Maintenance
{
    partial class FrmMaintContactList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdNewContact = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdEditContact = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdDeleteContact = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.sStripPageNumbers = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblClientName = new Telerik.WinControls.UI.RadLabel();
            this.lblContactLastName = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.chkInactive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtClientName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtLastName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtFirstName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.btnSearch = new Telerik.WinControls.UI.RadButton();
            this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContactLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(744, 55);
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
            this.commandBarStripElement1.DisplayName = "Contact Menu";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdNewContact,
            this.cmdEditContact,
            this.cmdDeleteContact,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdNewContact
            // 
            this.cmdNewContact.DisplayName = "New Contact";
            this.cmdNewContact.DrawText = true;
            this.cmdNewContact.Image = global::MelviDex.Properties.Resources.NewCardHS1;
            this.cmdNewContact.Name = "cmdNewContact";
            this.cmdNewContact.StretchVertically = false;
            this.cmdNewContact.Text = "New Contact";
            this.cmdNewContact.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdNewContact.ToolTipText = "Create a new Client";
            this.cmdNewContact.Click += new System.EventHandler(this.CmdNewContactClick);
            // 
            // cmdEditContact
            // 
            this.cmdEditContact.DisplayName = "Edit Contact";
            this.cmdEditContact.DrawText = true;
            this.cmdEditContact.Image = global::MelviDex.Properties.Resources.EditInformationHS;
            this.cmdEditContact.Name = "cmdEditContact";
            this.cmdEditContact.Text = "Edit Contact";
            this.cmdEditContact.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEditContact.ToolTipText = "Edit the selected client";
            this.cmdEditContact.Click += new System.EventHandler(this.CmdEditContactClick);
            // 
            // cmdDeleteContact
            // 
            this.cmdDeleteContact.AccessibleDescription = "Deactivate an existing contact";
            this.cmdDeleteContact.DisplayName = "Deactivate Contact";
            this.cmdDeleteContact.DrawText = true;
            this.cmdDeleteContact.Image = global::MelviDex.Properties.Resources.DeleteHS;
            this.cmdDeleteContact.Name = "cmdDeleteContact";
            this.cmdDeleteContact.Text = "Deactivate Contact";
            this.cmdDeleteContact.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdDeleteContact.ToolTipText = "Deactivate the selected contact";
            this.cmdDeleteContact.Click += new System.EventHandler(this.CmdDeleteContactClick);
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
            this.sStripPageNumbers.Size = new System.Drawing.Size(744, 26);
            this.sStripPageNumbers.TabIndex = 3;
            this.sStripPageNumbers.Text = "radStatusStrip1";
            // 
            // lblClientName
            // 
            this.lblClientName.Location = new System.Drawing.Point(14, 19);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(68, 16);
            this.lblClientName.TabIndex = 0;
            this.lblClientName.Text = "Client Name";
            this.lblClientName.ThemeName = "Windows7";
            // 
            // lblContactLastName
            // 
            this.lblContactLastName.Location = new System.Drawing.Point(218, 19);
            this.lblContactLastName.Name = "lblContactLastName";
            this.lblContactLastName.Size = new System.Drawing.Size(103, 16);
            this.lblContactLastName.TabIndex = 3;
            this.lblContactLastName.Text = "Contact Last Name";
            this.lblContactLastName.ThemeName = "Windows7";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.chkInactive);
            this.radGroupBox1.Controls.Add(this.txtClientName);
            this.radGroupBox1.Controls.Add(this.txtLastName);
            this.radGroupBox1.Controls.Add(this.txtFirstName);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.lblContactLastName);
            this.radGroupBox1.Controls.Add(this.btnSearch);
            this.radGroupBox1.Controls.Add(this.lblClientName);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox1.HeaderText = "Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 55);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox1.Size = new System.Drawing.Size(744, 76);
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
            // txtClientName
            // 
            this.txtClientName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtClientName.Location = new System.Drawing.Point(14, 33);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.RootElement.UseDefaultDisabledPaint = false;
            this.txtClientName.Size = new System.Drawing.Size(198, 20);
            this.txtClientName.TabIndex = 1;
            this.txtClientName.ThemeName = "Windows7";
            // 
            // txtLastName
            // 
            this.txtLastName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtLastName.Location = new System.Drawing.Point(218, 33);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.RootElement.UseDefaultDisabledPaint = false;
            this.txtLastName.Size = new System.Drawing.Size(188, 20);
            this.txtLastName.TabIndex = 4;
            this.txtLastName.ThemeName = "Windows7";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtFirstName.Location = new System.Drawing.Point(412, 32);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.RootElement.UseDefaultDisabledPaint = false;
            this.txtFirstName.Size = new System.Drawing.Size(184, 20);
            this.txtFirstName.TabIndex = 5;
            this.txtFirstName.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(412, 19);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(104, 16);
            this.radLabel1.TabIndex = 6;
            this.radLabel1.Text = "Contact First Name";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::MelviDex.Properties.Resources.FindHS;
            this.btnSearch.Location = new System.Drawing.Point(621, 29);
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
            this.gvSearchResults.EnableHotTracking = false;
            this.gvSearchResults.Location = new System.Drawing.Point(0, 131);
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
            this.gvSearchResults.Size = new System.Drawing.Size(744, 354);
            this.gvSearchResults.TabIndex = 4;
            this.gvSearchResults.ThemeName = "Windows7";
            this.gvSearchResults.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.GvSearchResultsCellDoubleClick);
            // 
            // FrmMaintContactList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 511);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.sStripPageNumbers);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmMaintContactList";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Maintenance - Contact List";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmMaintContactListLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContactLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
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
        private Telerik.WinControls.UI.RadLabel lblClientName;
        private Telerik.WinControls.UI.RadButton btnSearch;
        private Telerik.WinControls.UI.RadLabel lblContactLastName;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtLastName;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtClientName;
        private Telerik.WinControls.UI.RadGridView gvSearchResults;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtFirstName;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.CommandBarButton cmdNewContact;
        private Telerik.WinControls.UI.CommandBarButton cmdEditContact;
        private Telerik.WinControls.UI.CommandBarButton cmdDeleteContact;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkInactive;
    }
}
