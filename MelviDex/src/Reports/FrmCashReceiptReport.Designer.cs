namespace MelviDex.Reports
{
    partial class FrmCashReceiptReport
    {
        private System.ComponentModel.IContainer components;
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
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtEndDate;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtStartDate;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbAllClientSummary;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbAllClientGroupByClient;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtReferenceNumber;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtByReferenceNumber;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbByReferenceNumber;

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
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.txtReferenceNumber = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.rbAllClientSummary = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbAllClientGroupByClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.dtEndDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.dtStartDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.ddlClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.rbGroupByClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbAllClients = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbByReferenceNumber = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.txtByReferenceNumber = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenceNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClientSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClientGroupByClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbGroupByClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbByReferenceNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtByReferenceNumber)).BeginInit();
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
            this.radCommandBar1.TabIndex = 0;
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
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.txtByReferenceNumber);
            this.radGroupBox1.Controls.Add(this.rbByReferenceNumber);
            this.radGroupBox1.Controls.Add(this.radLabel3);
            this.radGroupBox1.Controls.Add(this.txtReferenceNumber);
            this.radGroupBox1.Controls.Add(this.rbAllClientSummary);
            this.radGroupBox1.Controls.Add(this.rbAllClientGroupByClient);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.dtEndDate);
            this.radGroupBox1.Controls.Add(this.dtStartDate);
            this.radGroupBox1.Controls.Add(this.ddlClient);
            this.radGroupBox1.Controls.Add(this.rbGroupByClient);
            this.radGroupBox1.Controls.Add(this.rbAllClients);
            this.radGroupBox1.HeaderText = "Cash Receipt Report Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(13, 47);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(572, 281);
            this.radGroupBox1.TabIndex = 4;
            this.radGroupBox1.Text = "Cash Receipt Report Filters";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(104, 189);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(105, 16);
            this.radLabel3.TabIndex = 10;
            this.radLabel3.Text = "Reference Number:";
            this.radLabel3.ThemeName = "Windows7";
            // 
            // txtReferenceNumber
            // 
            this.txtReferenceNumber.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtReferenceNumber.Location = new System.Drawing.Point(215, 185);
            this.txtReferenceNumber.MaxLength = 50;
            this.txtReferenceNumber.Name = "txtReferenceNumber";
            this.txtReferenceNumber.RootElement.UseDefaultDisabledPaint = false;
            this.txtReferenceNumber.Size = new System.Drawing.Size(111, 20);
            this.txtReferenceNumber.TabIndex = 7;
            this.txtReferenceNumber.ThemeName = "Windows7";
            // 
            // rbAllClientSummary
            // 
            this.rbAllClientSummary.Location = new System.Drawing.Point(17, 139);
            this.rbAllClientSummary.Name = "rbAllClientSummary";
            this.rbAllClientSummary.Size = new System.Drawing.Size(177, 16);
            this.rbAllClientSummary.TabIndex = 4;
            this.rbAllClientSummary.TabStop = true;
            this.rbAllClientSummary.Text = "All Clients - Summary By Client";
            this.rbAllClientSummary.ThemeName = "Windows7";
            this.rbAllClientSummary.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // rbAllClientGroupByClient
            // 
            this.rbAllClientGroupByClient.Location = new System.Drawing.Point(17, 115);
            this.rbAllClientGroupByClient.Name = "rbAllClientGroupByClient";
            this.rbAllClientGroupByClient.Size = new System.Drawing.Size(160, 16);
            this.rbAllClientGroupByClient.TabIndex = 3;
            this.rbAllClientGroupByClient.TabStop = true;
            this.rbAllClientGroupByClient.Text = "All Clients - Group By Client";
            this.rbAllClientGroupByClient.ThemeName = "Windows7";
            this.rbAllClientGroupByClient.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(17, 56);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(104, 16);
            this.radLabel2.TabIndex = 8;
            this.radLabel2.Text = "Payment End Date:";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(17, 29);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(108, 16);
            this.radLabel1.TabIndex = 7;
            this.radLabel1.Text = "Payment Start Date:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // dtEndDate
            // 
            this.dtEndDate.CalendarDate = null;
            this.dtEndDate.Location = new System.Drawing.Point(132, 52);
            this.dtEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(114, 20);
            this.dtEndDate.TabIndex = 1;
            this.dtEndDate.ThemeName = "Windows7";
            // 
            // dtStartDate
            // 
            this.dtStartDate.CalendarDate = null;
            this.dtStartDate.Location = new System.Drawing.Point(132, 28);
            this.dtStartDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(114, 20);
            this.dtStartDate.TabIndex = 0;
            this.dtStartDate.ThemeName = "Windows7";
            // 
            // ddlClient
            // 
            this.ddlClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlClient.LimitToText = false;
            this.ddlClient.Location = new System.Drawing.Point(104, 159);
            this.ddlClient.Name = "ddlClient";
            this.ddlClient.Size = new System.Drawing.Size(411, 20);
            this.ddlClient.TabIndex = 6;
            this.ddlClient.ThemeName = "Windows7";
            // 
            // rbGroupByClient
            // 
            this.rbGroupByClient.Location = new System.Drawing.Point(17, 163);
            this.rbGroupByClient.Name = "rbGroupByClient";
            this.rbGroupByClient.Size = new System.Drawing.Size(65, 16);
            this.rbGroupByClient.TabIndex = 5;
            this.rbGroupByClient.TabStop = true;
            this.rbGroupByClient.Text = "By Client";
            this.rbGroupByClient.ThemeName = "Windows7";
            this.rbGroupByClient.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // rbAllClients
            // 
            this.rbAllClients.Location = new System.Drawing.Point(17, 91);
            this.rbAllClients.Name = "rbAllClients";
            this.rbAllClients.Size = new System.Drawing.Size(71, 16);
            this.rbAllClients.TabIndex = 2;
            this.rbAllClients.TabStop = true;
            this.rbAllClients.Text = "All Clients";
            this.rbAllClients.ThemeName = "Windows7";
            this.rbAllClients.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbAllClients.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // rbByReferenceNumber
            // 
            this.rbByReferenceNumber.Location = new System.Drawing.Point(17, 220);
            this.rbByReferenceNumber.Name = "rbByReferenceNumber";
            this.rbByReferenceNumber.Size = new System.Drawing.Size(132, 16);
            this.rbByReferenceNumber.TabIndex = 11;
            this.rbByReferenceNumber.TabStop = true;
            this.rbByReferenceNumber.Text = "By Reference Number";
            this.rbByReferenceNumber.ThemeName = "Windows7";
            this.rbByReferenceNumber.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // txtByReferenceNumber
            // 
            this.txtByReferenceNumber.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtByReferenceNumber.Location = new System.Drawing.Point(171, 216);
            this.txtByReferenceNumber.MaxLength = 50;
            this.txtByReferenceNumber.Name = "txtByReferenceNumber";
            this.txtByReferenceNumber.RootElement.UseDefaultDisabledPaint = false;
            this.txtByReferenceNumber.Size = new System.Drawing.Size(111, 20);
            this.txtByReferenceNumber.TabIndex = 12;
            this.txtByReferenceNumber.ThemeName = "Windows7";
            // 
            // FrmCashReceiptReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 354);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmCashReceiptReport";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cash Receipt Report";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmCashReceiptReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenceNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClientSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClientGroupByClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbGroupByClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbByReferenceNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtByReferenceNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
