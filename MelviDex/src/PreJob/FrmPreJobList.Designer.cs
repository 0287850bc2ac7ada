namespace MelviDex.PreJob
{
    partial class FrmPreJobList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.RadStatusStrip ssStatusBar;
        private Telerik.WinControls.UI.RadGridView gvSearchResults;
        private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlClient;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton btnSearch;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtEnterDate;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadButton btnApprovePreJob;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Telerik.WinControls.UI.RadButton btnDeletePreJob;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtFirmNumber;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtJobId;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtCaseNumber;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtAddress;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtDefendant;
        private Telerik.WinControls.UI.RadLabel radLabel6;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.ssStatusBar = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtAddress = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.txtDefendant = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.txtCaseNumber = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtFirmNumber = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtJobId = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.ddlClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.dtEnterDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.btnSearch = new Telerik.WinControls.UI.RadButton();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.btnDeletePreJob = new Telerik.WinControls.UI.RadButton();
            this.btnApprovePreJob = new Telerik.WinControls.UI.RadButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefendant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaseNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirmNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeletePreJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApprovePreJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(900, 30);
            this.radCommandBar1.TabIndex = 0;
            this.radCommandBar1.Text = "Court Maintenance";
            this.radCommandBar1.ThemeName = "Windows7";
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
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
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
            this.ssStatusBar.Location = new System.Drawing.Point(0, 579);
            this.ssStatusBar.Name = "ssStatusBar";
            this.ssStatusBar.Size = new System.Drawing.Size(900, 26);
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
            this.gvSearchResults.AutoScroll = true;
            this.gvSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSearchResults.Location = new System.Drawing.Point(0, 135);
            // 
            // 
            // 
            this.gvSearchResults.MasterTemplate.AllowAddNewRow = false;
            this.gvSearchResults.MasterTemplate.AllowCellContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowColumnChooser = false;
            this.gvSearchResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowDeleteRow = false;
            this.gvSearchResults.MasterTemplate.AllowEditRow = false;
            this.gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
            this.gvSearchResults.MasterTemplate.EnableAlternatingRowColor = true;
            this.gvSearchResults.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvSearchResults.Name = "gvSearchResults";
            this.gvSearchResults.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gvSearchResults.ReadOnly = true;
            this.gvSearchResults.Size = new System.Drawing.Size(900, 405);
            this.gvSearchResults.TabIndex = 1;
            this.gvSearchResults.ThemeName = "Windows7";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.txtAddress);
            this.radGroupBox1.Controls.Add(this.radLabel7);
            this.radGroupBox1.Controls.Add(this.txtDefendant);
            this.radGroupBox1.Controls.Add(this.radLabel6);
            this.radGroupBox1.Controls.Add(this.txtCaseNumber);
            this.radGroupBox1.Controls.Add(this.txtFirmNumber);
            this.radGroupBox1.Controls.Add(this.txtJobId);
            this.radGroupBox1.Controls.Add(this.radLabel5);
            this.radGroupBox1.Controls.Add(this.radLabel4);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.ddlClient);
            this.radGroupBox1.Controls.Add(this.radLabel3);
            this.radGroupBox1.Controls.Add(this.dtEnterDate);
            this.radGroupBox1.Controls.Add(this.btnSearch);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox1.HeaderText = "Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 30);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(900, 105);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.Text = "Filters";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // txtAddress
            // 
            this.txtAddress.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtAddress.Location = new System.Drawing.Point(558, 79);
            this.txtAddress.MaxLength = 150;
            this.txtAddress.Name = "txtAddress";
            // 
            // 
            // 
            this.txtAddress.RootElement.UseDefaultDisabledPaint = false;
            this.txtAddress.Size = new System.Drawing.Size(231, 20);
            this.txtAddress.TabIndex = 6;
            this.txtAddress.ThemeName = "Windows7";
            // 
            // radLabel7
            // 
            this.radLabel7.BackColor = System.Drawing.Color.Transparent;
            this.radLabel7.Location = new System.Drawing.Point(558, 64);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(51, 16);
            this.radLabel7.TabIndex = 14;
            this.radLabel7.Text = "Address:";
            this.radLabel7.ThemeName = "Windows7";
            // 
            // txtDefendant
            // 
            this.txtDefendant.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtDefendant.Location = new System.Drawing.Point(308, 79);
            this.txtDefendant.MaxLength = 150;
            this.txtDefendant.Name = "txtDefendant";
            // 
            // 
            // 
            this.txtDefendant.RootElement.UseDefaultDisabledPaint = false;
            this.txtDefendant.Size = new System.Drawing.Size(231, 20);
            this.txtDefendant.TabIndex = 5;
            this.txtDefendant.ThemeName = "Windows7";
            // 
            // radLabel6
            // 
            this.radLabel6.BackColor = System.Drawing.Color.Transparent;
            this.radLabel6.Location = new System.Drawing.Point(308, 64);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(62, 16);
            this.radLabel6.TabIndex = 12;
            this.radLabel6.Text = "Defendant:";
            this.radLabel6.ThemeName = "Windows7";
            // 
            // txtCaseNumber
            // 
            this.txtCaseNumber.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtCaseNumber.Location = new System.Drawing.Point(160, 79);
            this.txtCaseNumber.MaxLength = 40;
            this.txtCaseNumber.Name = "txtCaseNumber";
            // 
            // 
            // 
            this.txtCaseNumber.RootElement.UseDefaultDisabledPaint = false;
            this.txtCaseNumber.Size = new System.Drawing.Size(132, 20);
            this.txtCaseNumber.TabIndex = 4;
            this.txtCaseNumber.ThemeName = "Windows7";
            // 
            // txtFirmNumber
            // 
            this.txtFirmNumber.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtFirmNumber.Location = new System.Drawing.Point(13, 79);
            this.txtFirmNumber.MaxLength = 40;
            this.txtFirmNumber.Name = "txtFirmNumber";
            // 
            // 
            // 
            this.txtFirmNumber.RootElement.UseDefaultDisabledPaint = false;
            this.txtFirmNumber.Size = new System.Drawing.Size(132, 20);
            this.txtFirmNumber.TabIndex = 3;
            this.txtFirmNumber.ThemeName = "Windows7";
            // 
            // txtJobId
            // 
            this.txtJobId.Location = new System.Drawing.Point(13, 38);
            this.txtJobId.Mask = "^\\d+$";
            this.txtJobId.MaskType = Telerik.WinControls.UI.MaskType.Regex;
            this.txtJobId.Name = "txtJobId";
            // 
            // 
            // 
            this.txtJobId.RootElement.UseDefaultDisabledPaint = false;
            this.txtJobId.Size = new System.Drawing.Size(84, 20);
            this.txtJobId.TabIndex = 0;
            this.txtJobId.TabStop = false;
            this.txtJobId.ThemeName = "Windows7";
            // 
            // radLabel5
            // 
            this.radLabel5.BackColor = System.Drawing.Color.Transparent;
            this.radLabel5.Location = new System.Drawing.Point(157, 64);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(79, 16);
            this.radLabel5.TabIndex = 11;
            this.radLabel5.Text = "Case Number:";
            this.radLabel5.ThemeName = "Windows7";
            // 
            // radLabel4
            // 
            this.radLabel4.BackColor = System.Drawing.Color.Transparent;
            this.radLabel4.Location = new System.Drawing.Point(12, 64);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(75, 16);
            this.radLabel4.TabIndex = 10;
            this.radLabel4.Text = "Firm Number:";
            this.radLabel4.ThemeName = "Windows7";
            // 
            // radLabel2
            // 
            this.radLabel2.BackColor = System.Drawing.Color.Transparent;
            this.radLabel2.Location = new System.Drawing.Point(12, 21);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(40, 16);
            this.radLabel2.TabIndex = 9;
            this.radLabel2.Text = "Job Id:";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.BackColor = System.Drawing.Color.Transparent;
            this.radLabel1.Location = new System.Drawing.Point(103, 21);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(56, 16);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "Law Firm:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // ddlClient
            // 
            this.ddlClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlClient.LimitToText = false;
            this.ddlClient.Location = new System.Drawing.Point(103, 38);
            this.ddlClient.Name = "ddlClient";
            this.ddlClient.Size = new System.Drawing.Size(366, 20);
            this.ddlClient.TabIndex = 1;
            this.ddlClient.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            this.radLabel3.BackColor = System.Drawing.Color.Transparent;
            this.radLabel3.Location = new System.Drawing.Point(476, 21);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(76, 16);
            this.radLabel3.TabIndex = 8;
            this.radLabel3.Text = "Date Entered:";
            this.radLabel3.ThemeName = "Windows7";
            // 
            // dtEnterDate
            // 
            this.dtEnterDate.CalendarDate = null;
            this.dtEnterDate.Location = new System.Drawing.Point(476, 38);
            this.dtEnterDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtEnterDate.Name = "dtEnterDate";
            this.dtEnterDate.Size = new System.Drawing.Size(114, 20);
            this.dtEnterDate.TabIndex = 2;
            this.dtEnterDate.ThemeName = "Windows7";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::MelviDex.Properties.Resources.FindHS;
            this.btnSearch.Location = new System.Drawing.Point(796, 36);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(92, 24);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "&Search";
            this.btnSearch.ThemeName = "Windows7";
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // radPanel2
            // 
            this.radPanel2.BackColor = System.Drawing.Color.AliceBlue;
            this.radPanel2.Controls.Add(this.btnDeletePreJob);
            this.radPanel2.Controls.Add(this.btnApprovePreJob);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel2.Location = new System.Drawing.Point(0, 540);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(900, 39);
            this.radPanel2.TabIndex = 2;
            this.radPanel2.ThemeName = "Windows7";
            // 
            // btnDeletePreJob
            // 
            this.btnDeletePreJob.Location = new System.Drawing.Point(644, 6);
            this.btnDeletePreJob.Name = "btnDeletePreJob";
            this.btnDeletePreJob.Size = new System.Drawing.Size(110, 24);
            this.btnDeletePreJob.TabIndex = 0;
            this.btnDeletePreJob.Text = "Delete PreJob";
            this.btnDeletePreJob.ThemeName = "Windows7";
            this.btnDeletePreJob.Click += new System.EventHandler(this.btnDeletePreJob_Click);
            // 
            // btnApprovePreJob
            // 
            this.btnApprovePreJob.Location = new System.Drawing.Point(778, 6);
            this.btnApprovePreJob.Name = "btnApprovePreJob";
            this.btnApprovePreJob.Size = new System.Drawing.Size(110, 24);
            this.btnApprovePreJob.TabIndex = 1;
            this.btnApprovePreJob.Text = "Authorize PreJob";
            this.btnApprovePreJob.ThemeName = "Windows7";
            this.btnApprovePreJob.Click += new System.EventHandler(this.btnApprovePreJob_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FrmPreJobList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 605);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.ssStatusBar);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmPreJobList";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PreJob Approvals";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmPreJobListLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefendant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaseNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirmNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeletePreJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApprovePreJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
