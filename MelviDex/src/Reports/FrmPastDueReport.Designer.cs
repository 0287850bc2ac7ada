namespace MelviDex.Reports
{
    partial class FrmPastDueReport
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

        private void InitializeComponent()
        {
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdGenerate = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.chkIncludeClientSummaryPage = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.ddlContact = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.chkIncludePenalty = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkGenerateEmails = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtDaysPastDue = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.rbAllClientNoEmail = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbAllClientWithEmail = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.ddlClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.rbGroupByClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbAllClients = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.chkIncludeClientSummary = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkClientSummary = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.mbguiCheckBox1 = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkIncludeClientDetailPage = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeClientSummaryPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludePenalty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGenerateEmails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDaysPastDue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClientNoEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClientWithEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbGroupByClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeClientSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClientSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mbguiCheckBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeClientDetailPage)).BeginInit();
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
            this.radCommandBar1.TabIndex = 1;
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
            this.cmdGenerate.DisplayName = "Generate Report";
            this.cmdGenerate.DrawText = true;
            this.cmdGenerate.Image = global::MelviDex.Properties.Resources.base_cog_32;
            this.cmdGenerate.Name = "cmdGenerate";
            this.cmdGenerate.Text = "Generate Report";
            this.cmdGenerate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdGenerate.Click += new System.EventHandler(this.cmdGenerateReport_Click);
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // cmdCloseForm
            // 
            this.cmdCloseForm.DisplayName = "Close Form";
            this.cmdCloseForm.DrawText = true;
            this.cmdCloseForm.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdCloseForm.Name = "cmdCloseForm";
            this.cmdCloseForm.Text = "Close Form";
            this.cmdCloseForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCloseForm.Click += new System.EventHandler(this.cmdCloseForm_Click);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.chkIncludeClientDetailPage);
            this.radGroupBox1.Controls.Add(this.chkIncludeClientSummaryPage);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.ddlContact);
            this.radGroupBox1.Controls.Add(this.chkIncludePenalty);
            this.radGroupBox1.Controls.Add(this.chkGenerateEmails);
            this.radGroupBox1.Controls.Add(this.txtDaysPastDue);
            this.radGroupBox1.Controls.Add(this.rbAllClientNoEmail);
            this.radGroupBox1.Controls.Add(this.rbAllClientWithEmail);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.ddlClient);
            this.radGroupBox1.Controls.Add(this.rbGroupByClient);
            this.radGroupBox1.Controls.Add(this.rbAllClients);
            this.radGroupBox1.HeaderText = "Invoice Statement Report Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(13, 47);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(572, 292);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.Text = "Invoice Statement Report Filters";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // chkIncludeClientSummaryPage
            // 
            this.chkIncludeClientSummaryPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeClientSummaryPage.Location = new System.Drawing.Point(17, 61);
            this.chkIncludeClientSummaryPage.Name = "chkIncludeClientSummaryPage";
            this.chkIncludeClientSummaryPage.Size = new System.Drawing.Size(170, 16);
            this.chkIncludeClientSummaryPage.TabIndex = 1;
            this.chkIncludeClientSummaryPage.Text = "Include Client Summary Page";
            this.chkIncludeClientSummaryPage.ThemeName = "Windows7";
            this.chkIncludeClientSummaryPage.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(59, 260);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(93, 16);
            this.radLabel2.TabIndex = 10;
            this.radLabel2.Text = "Filter By Contact:";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // ddlContact
            // 
            this.ddlContact.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlContact.LimitToText = false;
            this.ddlContact.Location = new System.Drawing.Point(163, 260);
            this.ddlContact.Name = "ddlContact";
            this.ddlContact.Size = new System.Drawing.Size(394, 20);
            this.ddlContact.TabIndex = 11;
            this.ddlContact.ThemeName = "Windows7";
            // 
            // chkIncludePenalty
            // 
            this.chkIncludePenalty.Location = new System.Drawing.Point(17, 104);
            this.chkIncludePenalty.Name = "chkIncludePenalty";
            this.chkIncludePenalty.Size = new System.Drawing.Size(236, 16);
            this.chkIncludePenalty.TabIndex = 3;
            this.chkIncludePenalty.Text = "Include Penalty Amount in the Amount Due";
            this.chkIncludePenalty.ThemeName = "Windows7";
            // 
            // chkGenerateEmails
            // 
            this.chkGenerateEmails.Location = new System.Drawing.Point(163, 182);
            this.chkGenerateEmails.Name = "chkGenerateEmails";
            this.chkGenerateEmails.Size = new System.Drawing.Size(210, 16);
            this.chkGenerateEmails.TabIndex = 6;
            this.chkGenerateEmails.Text = "Automatically Email Report To Clients";
            this.chkGenerateEmails.ThemeName = "Windows7";
            // 
            // txtDaysPastDue
            // 
            this.txtDaysPastDue.Location = new System.Drawing.Point(163, 25);
            this.txtDaysPastDue.Mask = "D";
            this.txtDaysPastDue.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtDaysPastDue.Name = "txtDaysPastDue";
            this.txtDaysPastDue.RootElement.UseDefaultDisabledPaint = false;
            this.txtDaysPastDue.Size = new System.Drawing.Size(51, 20);
            this.txtDaysPastDue.TabIndex = 0;
            this.txtDaysPastDue.TabStop = false;
            this.txtDaysPastDue.Text = "30";
            this.txtDaysPastDue.ThemeName = "Windows7";
            // 
            // rbAllClientNoEmail
            // 
            this.rbAllClientNoEmail.Location = new System.Drawing.Point(17, 210);
            this.rbAllClientNoEmail.Name = "rbAllClientNoEmail";
            this.rbAllClientNoEmail.Size = new System.Drawing.Size(126, 16);
            this.rbAllClientNoEmail.TabIndex = 7;
            this.rbAllClientNoEmail.Text = "All Clients - No Email";
            this.rbAllClientNoEmail.ThemeName = "Windows7";
            this.rbAllClientNoEmail.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // rbAllClientWithEmail
            // 
            this.rbAllClientWithEmail.Location = new System.Drawing.Point(17, 182);
            this.rbAllClientWithEmail.Name = "rbAllClientWithEmail";
            this.rbAllClientWithEmail.Size = new System.Drawing.Size(135, 16);
            this.rbAllClientWithEmail.TabIndex = 5;
            this.rbAllClientWithEmail.Text = "All Clients - With Email";
            this.rbAllClientWithEmail.ThemeName = "Windows7";
            this.rbAllClientWithEmail.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(17, 29);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(140, 16);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Number of Days Past Due:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // ddlClient
            // 
            this.ddlClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlClient.LimitToText = false;
            this.ddlClient.Location = new System.Drawing.Point(163, 232);
            this.ddlClient.Name = "ddlClient";
            this.ddlClient.Size = new System.Drawing.Size(394, 20);
            this.ddlClient.TabIndex = 9;
            this.ddlClient.ThemeName = "Windows7";
            this.ddlClient.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlClient_SelectedIndexChanged);
            // 
            // rbGroupByClient
            // 
            this.rbGroupByClient.Location = new System.Drawing.Point(17, 238);
            this.rbGroupByClient.Name = "rbGroupByClient";
            this.rbGroupByClient.Size = new System.Drawing.Size(65, 16);
            this.rbGroupByClient.TabIndex = 8;
            this.rbGroupByClient.Text = "By Client";
            this.rbGroupByClient.ThemeName = "Windows7";
            this.rbGroupByClient.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // rbAllClients
            // 
            this.rbAllClients.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbAllClients.Location = new System.Drawing.Point(17, 154);
            this.rbAllClients.Name = "rbAllClients";
            this.rbAllClients.Size = new System.Drawing.Size(71, 16);
            this.rbAllClients.TabIndex = 4;
            this.rbAllClients.Text = "All Clients";
            this.rbAllClients.ThemeName = "Windows7";
            this.rbAllClients.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbAllClients.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // chkIncludeClientSummary
            // 
            this.chkIncludeClientSummary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeClientSummary.Location = new System.Drawing.Point(17, 61);
            this.chkIncludeClientSummary.Name = "chkIncludeClientSummary";
            this.chkIncludeClientSummary.Size = new System.Drawing.Size(170, 16);
            this.chkIncludeClientSummary.TabIndex = 11;
            this.chkIncludeClientSummary.Text = "Include Client Summary Page";
            this.chkIncludeClientSummary.ThemeName = "Windows7";
            this.chkIncludeClientSummary.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkClientSummary
            // 
            this.chkClientSummary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkClientSummary.Location = new System.Drawing.Point(17, 61);
            this.chkClientSummary.Name = "chkClientSummary";
            this.chkClientSummary.Size = new System.Drawing.Size(170, 16);
            this.chkClientSummary.TabIndex = 11;
            this.chkClientSummary.Text = "Include Client Summary Page";
            this.chkClientSummary.ThemeName = "Windows7";
            this.chkClientSummary.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // mbguiCheckBox1
            // 
            this.mbguiCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mbguiCheckBox1.Location = new System.Drawing.Point(17, 61);
            this.mbguiCheckBox1.Name = "mbguiCheckBox1";
            this.mbguiCheckBox1.Size = new System.Drawing.Size(170, 16);
            this.mbguiCheckBox1.TabIndex = 11;
            this.mbguiCheckBox1.Text = "Include Client Summary Page";
            this.mbguiCheckBox1.ThemeName = "Windows7";
            this.mbguiCheckBox1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkIncludeClientDetailPage
            // 
            this.chkIncludeClientDetailPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeClientDetailPage.Location = new System.Drawing.Point(17, 83);
            this.chkIncludeClientDetailPage.Name = "chkIncludeClientDetailPage";
            this.chkIncludeClientDetailPage.Size = new System.Drawing.Size(150, 16);
            this.chkIncludeClientDetailPage.TabIndex = 2;
            this.chkIncludeClientDetailPage.Text = "Include Client Detail Page";
            this.chkIncludeClientDetailPage.ThemeName = "Windows7";
            this.chkIncludeClientDetailPage.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // FrmPastDueReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 351);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmPastDueReport";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Invoice Statement Report";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmPastDueReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeClientSummaryPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludePenalty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGenerateEmails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDaysPastDue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClientNoEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClientWithEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbGroupByClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeClientSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClientSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mbguiCheckBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeClientDetailPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdGenerate;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlClient;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbGroupByClient;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbAllClients;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbAllClientNoEmail;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbAllClientWithEmail;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtDaysPastDue;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkGenerateEmails;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIncludePenalty;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlContact;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIncludeClientSummaryPage;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox mbguiCheckBox1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIncludeClientSummary;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkClientSummary;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIncludeClientDetailPage;
    }
}
