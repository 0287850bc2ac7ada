namespace MelviDex.Reports
{
    partial class FrmFieldReport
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
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkIncludeClientSummary = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkRushOnly = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkIncludeProcessServerSummary = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkFileAffidavit = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkAppendScannedWO = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbSpecificReturnDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbReturnDateAll = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.dtReturnDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.rbReturnDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbLastServiceDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.chkAllCourts = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.gvCourts = new Telerik.WinControls.UI.RadGridView();
            this.ddlClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.rbFieldClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.ddlProcessServer = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.rbFieldProcessServer = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbFieldAll = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.chkSpecialGrouping = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeClientSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRushOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeProcessServerSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileAffidavit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppendScannedWO)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbSpecificReturnDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReturnDateAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbReturnDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLastServiceDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllCourts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCourts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCourts.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFieldClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProcessServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFieldProcessServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFieldAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialGrouping)).BeginInit();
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
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.chkSpecialGrouping);
            this.radGroupBox1.Controls.Add(this.panel2);
            this.radGroupBox1.Controls.Add(this.panel1);
            this.radGroupBox1.Controls.Add(this.radGroupBox2);
            this.radGroupBox1.Controls.Add(this.chkAllCourts);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.gvCourts);
            this.radGroupBox1.Controls.Add(this.ddlClient);
            this.radGroupBox1.Controls.Add(this.rbFieldClient);
            this.radGroupBox1.Controls.Add(this.ddlProcessServer);
            this.radGroupBox1.Controls.Add(this.rbFieldProcessServer);
            this.radGroupBox1.Controls.Add(this.rbFieldAll);
            this.radGroupBox1.HeaderText = "Field Report Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(8, 47);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(572, 544);
            this.radGroupBox1.TabIndex = 4;
            this.radGroupBox1.Text = "Field Report Filters";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkIncludeClientSummary);
            this.panel2.Controls.Add(this.chkRushOnly);
            this.panel2.Controls.Add(this.chkIncludeProcessServerSummary);
            this.panel2.Controls.Add(this.chkFileAffidavit);
            this.panel2.Controls.Add(this.chkAppendScannedWO);
            this.panel2.Location = new System.Drawing.Point(297, 384);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(259, 122);
            this.panel2.TabIndex = 8;
            // 
            // chkIncludeClientSummary
            // 
            this.chkIncludeClientSummary.Location = new System.Drawing.Point(15, 99);
            this.chkIncludeClientSummary.Name = "chkIncludeClientSummary";
            this.chkIncludeClientSummary.Size = new System.Drawing.Size(170, 16);
            this.chkIncludeClientSummary.TabIndex = 4;
            this.chkIncludeClientSummary.Text = "Include Client Summary Page";
            this.chkIncludeClientSummary.ThemeName = "Windows7";
            // 
            // chkRushOnly
            // 
            this.chkRushOnly.Location = new System.Drawing.Point(15, 3);
            this.chkRushOnly.Name = "chkRushOnly";
            this.chkRushOnly.Size = new System.Drawing.Size(73, 16);
            this.chkRushOnly.TabIndex = 0;
            this.chkRushOnly.Text = "Rush Only";
            this.chkRushOnly.ThemeName = "Windows7";
            // 
            // chkIncludeProcessServerSummary
            // 
            this.chkIncludeProcessServerSummary.Location = new System.Drawing.Point(15, 75);
            this.chkIncludeProcessServerSummary.Name = "chkIncludeProcessServerSummary";
            this.chkIncludeProcessServerSummary.Size = new System.Drawing.Size(218, 16);
            this.chkIncludeProcessServerSummary.TabIndex = 3;
            this.chkIncludeProcessServerSummary.Text = "Include Process Server Summary Page";
            this.chkIncludeProcessServerSummary.ThemeName = "Windows7";
            // 
            // chkFileAffidavit
            // 
            this.chkFileAffidavit.Location = new System.Drawing.Point(15, 27);
            this.chkFileAffidavit.Name = "chkFileAffidavit";
            this.chkFileAffidavit.Size = new System.Drawing.Size(169, 16);
            this.chkFileAffidavit.TabIndex = 1;
            this.chkFileAffidavit.Text = "Clients with File Affidavit Only";
            this.chkFileAffidavit.ThemeName = "Windows7";
            // 
            // chkAppendScannedWO
            // 
            this.chkAppendScannedWO.Location = new System.Drawing.Point(15, 51);
            this.chkAppendScannedWO.Name = "chkAppendScannedWO";
            this.chkAppendScannedWO.Size = new System.Drawing.Size(172, 16);
            this.chkAppendScannedWO.TabIndex = 2;
            this.chkAppendScannedWO.Text = "Include Scanned Work Orders";
            this.chkAppendScannedWO.ThemeName = "Windows7";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbSpecificReturnDate);
            this.panel1.Controls.Add(this.rbReturnDateAll);
            this.panel1.Controls.Add(this.dtReturnDate);
            this.panel1.Location = new System.Drawing.Point(17, 369);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(275, 100);
            this.panel1.TabIndex = 7;
            // 
            // rbSpecificReturnDate
            // 
            this.rbSpecificReturnDate.Location = new System.Drawing.Point(10, 44);
            this.rbSpecificReturnDate.Name = "rbSpecificReturnDate";
            this.rbSpecificReturnDate.Size = new System.Drawing.Size(121, 18);
            this.rbSpecificReturnDate.TabIndex = 1;
            this.rbSpecificReturnDate.TabStop = true;
            this.rbSpecificReturnDate.Text = "Specific Return Date";
            this.rbSpecificReturnDate.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbSpecificReturnDate_ToggleStateChanged);
            // 
            // rbReturnDateAll
            // 
            this.rbReturnDateAll.Location = new System.Drawing.Point(10, 15);
            this.rbReturnDateAll.Name = "rbReturnDateAll";
            this.rbReturnDateAll.Size = new System.Drawing.Size(101, 18);
            this.rbReturnDateAll.TabIndex = 0;
            this.rbReturnDateAll.TabStop = true;
            this.rbReturnDateAll.Text = "All Return Dates";
            this.rbReturnDateAll.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbReturnDateAll.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbReturnDateAll_ToggleStateChanged);
            // 
            // dtReturnDate
            // 
            this.dtReturnDate.CalendarDate = null;
            this.dtReturnDate.Location = new System.Drawing.Point(52, 65);
            this.dtReturnDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtReturnDate.Name = "dtReturnDate";
            this.dtReturnDate.Size = new System.Drawing.Size(114, 20);
            this.dtReturnDate.TabIndex = 2;
            this.dtReturnDate.ThemeName = "Windows7";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.rbReturnDate);
            this.radGroupBox2.Controls.Add(this.rbLastServiceDate);
            this.radGroupBox2.HeaderText = "Sort Order";
            this.radGroupBox2.Location = new System.Drawing.Point(16, 475);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(274, 52);
            this.radGroupBox2.TabIndex = 9;
            this.radGroupBox2.Text = "Sort Order";
            this.radGroupBox2.ThemeName = "Windows7";
            // 
            // rbReturnDate
            // 
            this.rbReturnDate.Location = new System.Drawing.Point(143, 25);
            this.rbReturnDate.Name = "rbReturnDate";
            this.rbReturnDate.Size = new System.Drawing.Size(81, 16);
            this.rbReturnDate.TabIndex = 1;
            this.rbReturnDate.TabStop = true;
            this.rbReturnDate.Text = "Return Date";
            this.rbReturnDate.ThemeName = "Windows7";
            // 
            // rbLastServiceDate
            // 
            this.rbLastServiceDate.Location = new System.Drawing.Point(15, 25);
            this.rbLastServiceDate.Name = "rbLastServiceDate";
            this.rbLastServiceDate.Size = new System.Drawing.Size(109, 16);
            this.rbLastServiceDate.TabIndex = 0;
            this.rbLastServiceDate.TabStop = true;
            this.rbLastServiceDate.Text = "Last Service Date";
            this.rbLastServiceDate.ThemeName = "Windows7";
            this.rbLastServiceDate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkAllCourts
            // 
            this.chkAllCourts.Location = new System.Drawing.Point(77, 152);
            this.chkAllCourts.Name = "chkAllCourts";
            this.chkAllCourts.Size = new System.Drawing.Size(102, 18);
            this.chkAllCourts.TabIndex = 5;
            this.chkAllCourts.Text = "Select All Courts";
            this.chkAllCourts.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkAllCourts.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.cbAllCourts_ToggleStateChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(16, 152);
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
            this.gvCourts.Location = new System.Drawing.Point(16, 176);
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
            this.ddlClient.Location = new System.Drawing.Point(146, 85);
            this.ddlClient.Name = "ddlClient";
            this.ddlClient.Size = new System.Drawing.Size(411, 20);
            this.ddlClient.TabIndex = 4;
            this.ddlClient.ThemeName = "Windows7";
            this.ddlClient.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdlSelectedIndexChanged);
            // 
            // rbFieldClient
            // 
            this.rbFieldClient.Location = new System.Drawing.Point(17, 85);
            this.rbFieldClient.Name = "rbFieldClient";
            this.rbFieldClient.Size = new System.Drawing.Size(65, 16);
            this.rbFieldClient.TabIndex = 3;
            this.rbFieldClient.TabStop = true;
            this.rbFieldClient.Text = "By Client";
            this.rbFieldClient.ThemeName = "Windows7";
            this.rbFieldClient.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // ddlProcessServer
            // 
            this.ddlProcessServer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlProcessServer.LimitToText = false;
            this.ddlProcessServer.Location = new System.Drawing.Point(146, 53);
            this.ddlProcessServer.Name = "ddlProcessServer";
            this.ddlProcessServer.Size = new System.Drawing.Size(411, 20);
            this.ddlProcessServer.TabIndex = 2;
            this.ddlProcessServer.ThemeName = "Windows7";
            this.ddlProcessServer.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdlSelectedIndexChanged);
            // 
            // rbFieldProcessServer
            // 
            this.rbFieldProcessServer.Location = new System.Drawing.Point(17, 53);
            this.rbFieldProcessServer.Name = "rbFieldProcessServer";
            this.rbFieldProcessServer.Size = new System.Drawing.Size(114, 16);
            this.rbFieldProcessServer.TabIndex = 1;
            this.rbFieldProcessServer.TabStop = true;
            this.rbFieldProcessServer.Text = "By Process Server";
            this.rbFieldProcessServer.ThemeName = "Windows7";
            this.rbFieldProcessServer.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // rbFieldAll
            // 
            this.rbFieldAll.Location = new System.Drawing.Point(17, 21);
            this.rbFieldAll.Name = "rbFieldAll";
            this.rbFieldAll.Size = new System.Drawing.Size(33, 16);
            this.rbFieldAll.TabIndex = 0;
            this.rbFieldAll.TabStop = true;
            this.rbFieldAll.Text = "All";
            this.rbFieldAll.ThemeName = "Windows7";
            this.rbFieldAll.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbFieldAll.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ReportToggleChanged);
            // 
            // chkSpecialGrouping
            // 
            this.chkSpecialGrouping.Location = new System.Drawing.Point(146, 112);
            this.chkSpecialGrouping.Name = "chkSpecialGrouping";
            this.chkSpecialGrouping.Size = new System.Drawing.Size(172, 16);
            this.chkSpecialGrouping.TabIndex = 10;
            this.chkSpecialGrouping.Text = "Group Related Case Numbers";
            this.chkSpecialGrouping.ThemeName = "Windows7";
            this.chkSpecialGrouping.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkSpecialGrouping_ToggleStateChanged);
            // 
            // FrmFieldReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 596);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmFieldReport";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Field Report";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmFieldReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeClientSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRushOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeProcessServerSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileAffidavit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppendScannedWO)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbSpecificReturnDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReturnDateAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbReturnDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLastServiceDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllCourts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCourts.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCourts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFieldClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProcessServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFieldProcessServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFieldAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialGrouping)).EndInit();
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
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlClient;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbFieldClient;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlProcessServer;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbFieldProcessServer;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbFieldAll;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkRushOnly;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkAllCourts;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadGridView gvCourts;
        private System.Windows.Forms.Panel panel1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbSpecificReturnDate;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbReturnDateAll;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtReturnDate;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbReturnDate;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbLastServiceDate;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkFileAffidavit;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkAppendScannedWO;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIncludeProcessServerSummary;
        private System.Windows.Forms.Panel panel2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIncludeClientSummary;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkSpecialGrouping;
    }
}
