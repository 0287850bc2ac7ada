namespace MelviDex.Reports
{
    partial class FrmPreFieldReport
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
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdGenerate = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.chkAttachmentsOnly = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkFileAffidavit = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkAllCourts = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.gvCourts = new Telerik.WinControls.UI.RadGridView();
            this.ddlClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.rbPreFieldClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbPreFieldAll = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttachmentsOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileAffidavit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllCourts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCourts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCourts.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPreFieldClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPreFieldAll)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(589, 40);
            this.radCommandBar1.TabIndex = 3;
            this.radCommandBar1.Text = "radCommandBar1";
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
            this.commandBarStripElement1.DisplayName = "File Batch Menu";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdGenerate,
            this.commandBarSeparator1,
            this.cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdGenerate
            // 
            this.cmdGenerate.AccessibleDescription = "Generate Report";
            this.cmdGenerate.AccessibleName = "Generate Report";
            this.cmdGenerate.DisplayName = "Generate Report";
            this.cmdGenerate.DrawText = true;
            this.cmdGenerate.Image = global::MelviDex.Properties.Resources.base_cog_32;
            this.cmdGenerate.Name = "cmdGenerate";
            this.cmdGenerate.Text = "Generate Report";
            this.cmdGenerate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdGenerate.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdGenerate.Click += new System.EventHandler(this.cmdGenerateReport_Click);
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // cmdCloseForm
            // 
            this.cmdCloseForm.AccessibleDescription = "Close Form";
            this.cmdCloseForm.AccessibleName = "Close Form";
            this.cmdCloseForm.DisplayName = "Close Form";
            this.cmdCloseForm.DrawText = true;
            this.cmdCloseForm.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdCloseForm.Name = "cmdCloseForm";
            this.cmdCloseForm.Text = "Close Form";
            this.cmdCloseForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCloseForm.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdCloseForm.Click += new System.EventHandler(this.cmdCloseForm_Click);
            // 
            // chkAttachmentsOnly
            // 
            this.chkAttachmentsOnly.Location = new System.Drawing.Point(21, 380);
            this.chkAttachmentsOnly.Name = "chkAttachmentsOnly";
            this.chkAttachmentsOnly.Size = new System.Drawing.Size(156, 14);
            this.chkAttachmentsOnly.TabIndex = 0;
            this.chkAttachmentsOnly.Text = "Must Contains Attachments";
            this.chkAttachmentsOnly.ThemeName = "Windows7";
            // 
            // chkFileAffidavit
            // 
            this.chkFileAffidavit.Location = new System.Drawing.Point(21, 357);
            this.chkFileAffidavit.Name = "chkFileAffidavit";
            this.chkFileAffidavit.Size = new System.Drawing.Size(167, 14);
            this.chkFileAffidavit.TabIndex = 1;
            this.chkFileAffidavit.Text = "Clients with File Affidavit Only";
            this.chkFileAffidavit.ThemeName = "Windows7";
            // 
            // chkAllCourts
            // 
            this.chkAllCourts.Location = new System.Drawing.Point(81, 127);
            this.chkAllCourts.Name = "chkAllCourts";
            this.chkAllCourts.Size = new System.Drawing.Size(102, 18);
            this.chkAllCourts.TabIndex = 5;
            this.chkAllCourts.Text = "Select All Courts";
            this.chkAllCourts.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkAllCourts.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.cbAllCourts_ToggleStateChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(20, 127);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(36, 18);
            this.radLabel1.TabIndex = 6;
            this.radLabel1.Text = "Court:";
            // 
            // gvCourts
            // 
            this.gvCourts.BackColor = System.Drawing.Color.White;
            this.gvCourts.Cursor = System.Windows.Forms.Cursors.Default;
            this.gvCourts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gvCourts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gvCourts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gvCourts.Location = new System.Drawing.Point(20, 151);
            // 
            // 
            // 
            this.gvCourts.MasterTemplate.AllowAddNewRow = false;
            this.gvCourts.MasterTemplate.AllowColumnChooser = false;
            this.gvCourts.MasterTemplate.AllowDeleteRow = false;
            this.gvCourts.MasterTemplate.AllowDragToGroup = false;
            this.gvCourts.MasterTemplate.AutoGenerateColumns = false;
            this.gvCourts.MasterTemplate.EnableGrouping = false;
            this.gvCourts.MasterTemplate.ShowFilteringRow = false;
            this.gvCourts.Name = "gvCourts";
            this.gvCourts.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gvCourts.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // 
            // 
            this.gvCourts.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gvCourts.ShowGroupPanel = false;
            this.gvCourts.Size = new System.Drawing.Size(540, 187);
            this.gvCourts.TabIndex = 6;
            this.gvCourts.Text = "radGridView1";
            this.gvCourts.ThemeName = "Windows7";
            // 
            // ddlClient
            // 
            this.ddlClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlClient.LimitToText = false;
            this.ddlClient.Location = new System.Drawing.Point(110, 87);
            this.ddlClient.Name = "ddlClient";
            this.ddlClient.Size = new System.Drawing.Size(450, 22);
            this.ddlClient.TabIndex = 4;
            this.ddlClient.ThemeName = "Windows7";
            this.ddlClient.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdlSelectedIndexChanged);
            // 
            // rbPreFieldClient
            // 
            this.rbPreFieldClient.Location = new System.Drawing.Point(20, 87);
            this.rbPreFieldClient.Name = "rbPreFieldClient";
            this.rbPreFieldClient.Size = new System.Drawing.Size(65, 16);
            this.rbPreFieldClient.TabIndex = 3;
            this.rbPreFieldClient.TabStop = true;
            this.rbPreFieldClient.Text = "By Client";
            this.rbPreFieldClient.ThemeName = "Windows7";
            this.rbPreFieldClient.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // rbPreFieldAll
            // 
            this.rbPreFieldAll.Location = new System.Drawing.Point(21, 60);
            this.rbPreFieldAll.Name = "rbPreFieldAll";
            this.rbPreFieldAll.Size = new System.Drawing.Size(71, 16);
            this.rbPreFieldAll.TabIndex = 0;
            this.rbPreFieldAll.TabStop = true;
            this.rbPreFieldAll.Text = "All Clients";
            this.rbPreFieldAll.ThemeName = "Windows7";
            this.rbPreFieldAll.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbPreFieldAll.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // FrmPreFieldReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 404);
            this.Controls.Add(this.chkAttachmentsOnly);
            this.Controls.Add(this.chkAllCourts);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.rbPreFieldAll);
            this.Controls.Add(this.chkFileAffidavit);
            this.Controls.Add(this.rbPreFieldClient);
            this.Controls.Add(this.gvCourts);
            this.Controls.Add(this.ddlClient);
            this.Name = "FrmPreFieldReport";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pre Field Report";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmPreFieldReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttachmentsOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileAffidavit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllCourts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCourts.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCourts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPreFieldClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPreFieldAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdGenerate;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlClient;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbPreFieldClient;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbPreFieldAll;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkAttachmentsOnly;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkAllCourts;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadGridView gvCourts;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkFileAffidavit;
    }
}
