namespace MelviDex.MainMenu
{
  partial class FrmMenuMain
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
      this.lblCompany = new Telerik.WinControls.UI.RadLabel();
      this.lblNoticeInformation = new Telerik.WinControls.UI.RadLabel();
      this.btnExportData = new Telerik.WinControls.UI.RadButton();
      this.btnPreJobApproval = new Telerik.WinControls.UI.RadButton();
      this.picLogo = new System.Windows.Forms.PictureBox();
      this.btnAssignUnAttached = new Telerik.WinControls.UI.RadButton();
      this.btnBatchFileImport = new Telerik.WinControls.UI.RadButton();
      this.btnBatchScan = new Telerik.WinControls.UI.RadButton();
      this.btnClose = new Telerik.WinControls.UI.RadButton();
      this.btnMaintenance = new Telerik.WinControls.UI.RadButton();
      this.btnAccounting = new Telerik.WinControls.UI.RadButton();
      this.btnReports = new Telerik.WinControls.UI.RadButton();
      this.btnWorkOrders = new Telerik.WinControls.UI.RadButton();
      this.lblUserName = new Telerik.WinControls.UI.RadLabel();
      this.txtOmniBox = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
      this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
      this.lblSearchWO = new Telerik.WinControls.UI.RadLabel();
      this.iconEmailNotify = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.lblCompany)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblNoticeInformation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnExportData)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnPreJobApproval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnAssignUnAttached)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnBatchFileImport)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnBatchScan)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnMaintenance)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnAccounting)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnReports)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnWorkOrders)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtOmniBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblSearchWO)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.iconEmailNotify)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // lblCompany
      // 
      this.lblCompany.AutoSize = false;
      this.lblCompany.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
      this.lblCompany.Location = new System.Drawing.Point(143, 40);
      this.lblCompany.Name = "lblCompany";
      this.lblCompany.Size = new System.Drawing.Size(408, 73);
      this.lblCompany.TabIndex = 10;
      this.lblCompany.Text = "Process Organizer";
      this.lblCompany.ThemeName = "Windows7";
      this.lblCompany.UseMnemonic = false;
      // 
      // lblNoticeInformation
      // 
      this.lblNoticeInformation.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblNoticeInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblNoticeInformation.ForeColor = System.Drawing.Color.ForestGreen;
      this.lblNoticeInformation.Location = new System.Drawing.Point(38, 397);
      this.lblNoticeInformation.Name = "lblNoticeInformation";
      this.lblNoticeInformation.Size = new System.Drawing.Size(99, 16);
      this.lblNoticeInformation.TabIndex = 9;
      this.lblNoticeInformation.Text = "X System Notices";
      this.lblNoticeInformation.ThemeName = "Windows7";
      this.lblNoticeInformation.Click += new System.EventHandler(this.lblNoticeInformation_Click);
      this.lblNoticeInformation.MouseEnter += new System.EventHandler(this.lblNoticeInformation_MouseEnter);
      this.lblNoticeInformation.MouseLeave += new System.EventHandler(this.lblNoticeInformation_MouseLeave);
      // 
      // btnExportData
      // 
      this.btnExportData.Image = global::MelviDex.Properties.Resources.FilesDownload_32x32;
      this.btnExportData.Location = new System.Drawing.Point(200, 296);
      this.btnExportData.Name = "btnExportData";
      this.btnExportData.Size = new System.Drawing.Size(166, 46);
      this.btnExportData.TabIndex = 12;
      this.btnExportData.Text = "Export Data";
      this.btnExportData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnExportData.ThemeName = "Windows7";
      this.btnExportData.Click += new System.EventHandler(this.btnExportData_Click);
      // 
      // btnPreJobApproval
      // 
      this.btnPreJobApproval.Image = global::MelviDex.Properties.Resources.PendingRequest_24x24_72;
      this.btnPreJobApproval.Location = new System.Drawing.Point(200, 192);
      this.btnPreJobApproval.Name = "btnPreJobApproval";
      this.btnPreJobApproval.Size = new System.Drawing.Size(166, 46);
      this.btnPreJobApproval.TabIndex = 11;
      this.btnPreJobApproval.Text = "PreJob Approval";
      this.btnPreJobApproval.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnPreJobApproval.ThemeName = "Windows7";
      this.btnPreJobApproval.Click += new System.EventHandler(this.btnPreJobApproval_Click);
      // 
      // picLogo
      // 
      this.picLogo.Location = new System.Drawing.Point(12, 23);
      this.picLogo.Name = "picLogo";
      this.picLogo.Size = new System.Drawing.Size(125, 125);
      this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.picLogo.TabIndex = 10;
      this.picLogo.TabStop = false;
      // 
      // btnAssignUnAttached
      // 
      this.btnAssignUnAttached.Image = global::MelviDex.Properties.Resources.base_paperclip_32;
      this.btnAssignUnAttached.Location = new System.Drawing.Point(385, 192);
      this.btnAssignUnAttached.Name = "btnAssignUnAttached";
      this.btnAssignUnAttached.Size = new System.Drawing.Size(166, 46);
      this.btnAssignUnAttached.TabIndex = 4;
      this.btnAssignUnAttached.Text = "<html>Assign Unattached<br />Document</html>";
      this.btnAssignUnAttached.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnAssignUnAttached.TextWrap = true;
      this.btnAssignUnAttached.ThemeName = "Windows7";
      this.btnAssignUnAttached.Click += new System.EventHandler(this.BtnAssignUnAttachedClick);
      // 
      // btnBatchFileImport
      // 
      this.btnBatchFileImport.Image = global::MelviDex.Properties.Resources.FolderOpen_32x32;
      this.btnBatchFileImport.Location = new System.Drawing.Point(385, 296);
      this.btnBatchFileImport.Name = "btnBatchFileImport";
      this.btnBatchFileImport.Size = new System.Drawing.Size(166, 46);
      this.btnBatchFileImport.TabIndex = 6;
      this.btnBatchFileImport.Text = "File Import Document";
      this.btnBatchFileImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnBatchFileImport.ThemeName = "Windows7";
      this.btnBatchFileImport.Click += new System.EventHandler(this.BtnBatchFileImportClick);
      // 
      // btnBatchScan
      // 
      this.btnBatchScan.Image = global::MelviDex.Properties.Resources.base_paperclip_32;
      this.btnBatchScan.Location = new System.Drawing.Point(385, 244);
      this.btnBatchScan.Name = "btnBatchScan";
      this.btnBatchScan.Size = new System.Drawing.Size(166, 46);
      this.btnBatchScan.TabIndex = 5;
      this.btnBatchScan.Text = "Scan Import Document";
      this.btnBatchScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnBatchScan.ThemeName = "Windows7";
      this.btnBatchScan.Click += new System.EventHandler(this.BtnBatchScanClick);
      // 
      // btnClose
      // 
      this.btnClose.Image = global::MelviDex.Properties.Resources.Close32;
      this.btnClose.Location = new System.Drawing.Point(385, 367);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(166, 46);
      this.btnClose.TabIndex = 7;
      this.btnClose.Text = "Exit Application";
      this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnClose.ThemeName = "Windows7";
      this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
      // 
      // btnMaintenance
      // 
      this.btnMaintenance.Image = global::MelviDex.Properties.Resources.filecabinet;
      this.btnMaintenance.Location = new System.Drawing.Point(200, 244);
      this.btnMaintenance.Name = "btnMaintenance";
      this.btnMaintenance.Size = new System.Drawing.Size(166, 46);
      this.btnMaintenance.TabIndex = 3;
      this.btnMaintenance.Text = "Maintenance";
      this.btnMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnMaintenance.ThemeName = "Windows7";
      this.btnMaintenance.Click += new System.EventHandler(this.BtnMaintenanceClick);
      // 
      // btnAccounting
      // 
      this.btnAccounting.Image = global::MelviDex.Properties.Resources.base_charts;
      this.btnAccounting.Location = new System.Drawing.Point(12, 244);
      this.btnAccounting.Name = "btnAccounting";
      this.btnAccounting.Size = new System.Drawing.Size(166, 46);
      this.btnAccounting.TabIndex = 2;
      this.btnAccounting.Text = "Accounting";
      this.btnAccounting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnAccounting.ThemeName = "Windows7";
      this.btnAccounting.Click += new System.EventHandler(this.BtnAccountingClick);
      // 
      // btnReports
      // 
      this.btnReports.Image = global::MelviDex.Properties.Resources.PrintView_32x42;
      this.btnReports.Location = new System.Drawing.Point(12, 296);
      this.btnReports.Name = "btnReports";
      this.btnReports.Size = new System.Drawing.Size(166, 46);
      this.btnReports.TabIndex = 1;
      this.btnReports.Text = "Reports";
      this.btnReports.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnReports.ThemeName = "Windows7";
      this.btnReports.Click += new System.EventHandler(this.BtnReportsClick);
      // 
      // btnWorkOrders
      // 
      this.btnWorkOrders.Image = global::MelviDex.Properties.Resources.filecabinet;
      this.btnWorkOrders.Location = new System.Drawing.Point(12, 192);
      this.btnWorkOrders.Name = "btnWorkOrders";
      this.btnWorkOrders.Size = new System.Drawing.Size(166, 46);
      this.btnWorkOrders.TabIndex = 0;
      this.btnWorkOrders.Text = "Work Orders";
      this.btnWorkOrders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnWorkOrders.ThemeName = "Windows7";
      this.btnWorkOrders.Click += new System.EventHandler(this.BtnWorkOrdersClick);
      // 
      // lblUserName
      // 
      this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUserName.AutoSize = false;
      this.lblUserName.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
      this.lblUserName.ForeColor = System.Drawing.Color.Blue;
      this.lblUserName.Location = new System.Drawing.Point(248, 7);
      this.lblUserName.Name = "lblUserName";
      this.lblUserName.Size = new System.Drawing.Size(303, 17);
      this.lblUserName.TabIndex = 13;
      this.lblUserName.Text = "Hello User (profile)";
      this.lblUserName.TextAlignment = System.Drawing.ContentAlignment.TopRight;
      this.lblUserName.ThemeName = "Windows7";
      this.lblUserName.Click += new System.EventHandler(this.lblUserName_Click);
      // 
      // txtOmniBox
      // 
      this.txtOmniBox.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
      this.txtOmniBox.Location = new System.Drawing.Point(155, 137);
      this.txtOmniBox.Name = "txtOmniBox";
      this.txtOmniBox.RootElement.UseDefaultDisabledPaint = false;
      this.txtOmniBox.Size = new System.Drawing.Size(223, 20);
      this.txtOmniBox.TabIndex = 14;
      this.txtOmniBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOmniBox_KeyPress);
      // 
      // radLabel1
      // 
      this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
      this.radLabel1.ForeColor = System.Drawing.Color.Gray;
      this.radLabel1.Location = new System.Drawing.Point(155, 159);
      this.radLabel1.Name = "radLabel1";
      this.radLabel1.Size = new System.Drawing.Size(318, 18);
      this.radLabel1.TabIndex = 16;
      this.radLabel1.Text = "Search:  use prefix WO to specify work order, i.e. WO12345";
      // 
      // lblSearchWO
      // 
      this.lblSearchWO.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline);
      this.lblSearchWO.ForeColor = System.Drawing.Color.Blue;
      this.lblSearchWO.Location = new System.Drawing.Point(394, 137);
      this.lblSearchWO.Name = "lblSearchWO";
      this.lblSearchWO.Size = new System.Drawing.Size(39, 18);
      this.lblSearchWO.TabIndex = 17;
      this.lblSearchWO.Text = "Search";
      this.lblSearchWO.Click += new System.EventHandler(this.lblSearchWO_Click);
      // 
      // iconEmailNotify
      // 
      this.iconEmailNotify.Image = global::MelviDex.Properties.Resources.RedEmail;
      this.iconEmailNotify.Location = new System.Drawing.Point(12, 397);
      this.iconEmailNotify.Name = "iconEmailNotify";
      this.iconEmailNotify.Size = new System.Drawing.Size(16, 16);
      this.iconEmailNotify.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.iconEmailNotify.TabIndex = 18;
      this.iconEmailNotify.TabStop = false;
      this.iconEmailNotify.Click += new System.EventHandler(this.pictureBox1_Click);
      // 
      // FrmMenuMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.AliceBlue;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.ClientSize = new System.Drawing.Size(568, 421);
      this.Controls.Add(this.iconEmailNotify);
      this.Controls.Add(this.lblSearchWO);
      this.Controls.Add(this.radLabel1);
      this.Controls.Add(this.txtOmniBox);
      this.Controls.Add(this.lblUserName);
      this.Controls.Add(this.btnExportData);
      this.Controls.Add(this.btnPreJobApproval);
      this.Controls.Add(this.lblNoticeInformation);
      this.Controls.Add(this.picLogo);
      this.Controls.Add(this.lblCompany);
      this.Controls.Add(this.btnAssignUnAttached);
      this.Controls.Add(this.btnBatchFileImport);
      this.Controls.Add(this.btnBatchScan);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnMaintenance);
      this.Controls.Add(this.btnAccounting);
      this.Controls.Add(this.btnReports);
      this.Controls.Add(this.btnWorkOrders);
      this.Name = "FrmMenuMain";
      this.RootElement.ApplyShapeToControl = true;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Process Organizer";
      this.ThemeName = "Windows7";
      this.Load += new System.EventHandler(this.FrmMainMenuLoad);
      this.Shown += new System.EventHandler(this.FrmMenuMain_Shown);
      this.VisibleChanged += new System.EventHandler(this.FrmMenuMain_VisibleChanged);
      this.Layout += new System.Windows.Forms.LayoutEventHandler(this.FrmMainMenuLayout);
      ((System.ComponentModel.ISupportInitialize)(this.lblCompany)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblNoticeInformation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnExportData)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnPreJobApproval)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnAssignUnAttached)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnBatchFileImport)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnBatchScan)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnMaintenance)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnAccounting)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnReports)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnWorkOrders)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtOmniBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblSearchWO)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.iconEmailNotify)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
    private Telerik.WinControls.UI.RadButton btnWorkOrders;
    private Telerik.WinControls.UI.RadButton btnReports;
    private Telerik.WinControls.UI.RadButton btnAccounting;
    private Telerik.WinControls.UI.RadButton btnMaintenance;
    private Telerik.WinControls.UI.RadButton btnClose;
    private Telerik.WinControls.UI.RadButton btnBatchFileImport;
    private Telerik.WinControls.UI.RadButton btnBatchScan;
    private Telerik.WinControls.UI.RadButton btnAssignUnAttached;
    private Telerik.WinControls.UI.RadLabel lblCompany;
    private System.Windows.Forms.PictureBox picLogo;
    private Telerik.WinControls.UI.RadLabel lblNoticeInformation;
    private Telerik.WinControls.UI.RadButton btnPreJobApproval;
    private Telerik.WinControls.UI.RadButton btnExportData;
    private Telerik.WinControls.UI.RadLabel lblUserName;
    private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtOmniBox;
    private Telerik.WinControls.UI.RadLabel radLabel1;
    private Telerik.WinControls.UI.RadLabel lblSearchWO;
    private System.Windows.Forms.PictureBox iconEmailNotify;
  }
}
