namespace MelviDex.Reports
{
    partial class FrmReportMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadButton btnFieldReport;
        private Telerik.WinControls.UI.RadButton btnCloseMenu;
        private Telerik.WinControls.UI.RadButton btnUnsignedReport;
        private Telerik.WinControls.UI.RadButton btnAnalysisReport;
        private Telerik.WinControls.UI.RadButton btnServerWork;
        private Telerik.WinControls.UI.RadButton btnActivityReport;
        private Telerik.WinControls.UI.RadButton btnPreFieldReports;
        private Telerik.WinControls.UI.RadButton btnIdCard;
        private Telerik.WinControls.UI.RadButton btnMissingWorkOrderScans;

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
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.btnFieldReport = new Telerik.WinControls.UI.RadButton();
            this.btnCloseMenu = new Telerik.WinControls.UI.RadButton();
            this.btnUnsignedReport = new Telerik.WinControls.UI.RadButton();
            this.btnAnalysisReport = new Telerik.WinControls.UI.RadButton();
            this.btnServerWork = new Telerik.WinControls.UI.RadButton();
            this.btnActivityReport = new Telerik.WinControls.UI.RadButton();
            this.btnPreFieldReports = new Telerik.WinControls.UI.RadButton();
            this.btnIdCard = new Telerik.WinControls.UI.RadButton();
            this.btnMissingWorkOrderScans = new Telerik.WinControls.UI.RadButton();

            ((System.ComponentModel.ISupportInitialize)(this.btnIdCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreFieldReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActivityReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnServerWork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAnalysisReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnsignedReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFieldReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMissingWorkOrderScans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnIdCard
            // 
            this.btnIdCard.Image = global::MelviDex.Properties.Resources.IDCard;
            this.btnIdCard.Location = new System.Drawing.Point(12, 180);
            this.btnIdCard.Name = "btnIdCard";
            this.btnIdCard.Size = new System.Drawing.Size(175, 38);
            this.btnIdCard.TabIndex = 3;
            this.btnIdCard.Text = "ID  Card Report";
            this.btnIdCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIdCard.ThemeName = "Windows7";
            this.btnIdCard.Click += new System.EventHandler(this.btnIdCard_Click);
            // 
            // btnPreFieldReports
            // 
            this.btnPreFieldReports.Image = global::MelviDex.Properties.Resources.PrintEntireDocument;
            this.btnPreFieldReports.Location = new System.Drawing.Point(12, 236);
            this.btnPreFieldReports.Name = "btnPreFieldReports";
            this.btnPreFieldReports.Size = new System.Drawing.Size(175, 38);
            this.btnPreFieldReports.TabIndex = 4;
            this.btnPreFieldReports.Text = "Pre Field Report";
            this.btnPreFieldReports.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPreFieldReports.ThemeName = "Windows7";
            this.btnPreFieldReports.Click += new System.EventHandler(this.btnPreFieldReports_Click);
            // 
            // btnActivityReport
            // 
            this.btnActivityReport.Image = global::MelviDex.Properties.Resources.activity;
            this.btnActivityReport.Location = new System.Drawing.Point(219, 68);
            this.btnActivityReport.Name = "btnActivityReport";
            this.btnActivityReport.Size = new System.Drawing.Size(175, 38);
            this.btnActivityReport.TabIndex = 6;
            this.btnActivityReport.Text = "Activity Report";
            this.btnActivityReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnActivityReport.ThemeName = "Windows7";
            this.btnActivityReport.Click += new System.EventHandler(this.btnActivityReport_Click);
            // 
            // btnServerWork
            // 
            this.btnServerWork.Image = global::MelviDex.Properties.Resources.FolderOpen_24x24_72;
            this.btnServerWork.Location = new System.Drawing.Point(12, 68);
            this.btnServerWork.Name = "btnServerWork";
            this.btnServerWork.Size = new System.Drawing.Size(175, 38);
            this.btnServerWork.TabIndex = 1;
            this.btnServerWork.Text = "Process Server Field Work";
            this.btnServerWork.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnServerWork.TextWrap = true;
            this.btnServerWork.ThemeName = "Windows7";
            this.btnServerWork.Click += new System.EventHandler(this.btnServerWork_Click);
            // 
            // btnAnalysisReport
            // 
            this.btnAnalysisReport.Image = global::MelviDex.Properties.Resources.base_charts;
            this.btnAnalysisReport.Location = new System.Drawing.Point(219, 12);
            this.btnAnalysisReport.Name = "btnAnalysisReport";
            this.btnAnalysisReport.Size = new System.Drawing.Size(175, 38);
            this.btnAnalysisReport.TabIndex = 5;
            this.btnAnalysisReport.Text = "Analysis Report";
            this.btnAnalysisReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAnalysisReport.ThemeName = "Windows7";
            this.btnAnalysisReport.Click += new System.EventHandler(this.btnAnalysisReport_Click);
            // 
            // btnUnsignedReport
            // 
            this.btnUnsignedReport.Image = global::MelviDex.Properties.Resources.ballpointpen24;
            this.btnUnsignedReport.Location = new System.Drawing.Point(12, 124);
            this.btnUnsignedReport.Name = "btnUnsignedReport";
            this.btnUnsignedReport.Size = new System.Drawing.Size(175, 38);
            this.btnUnsignedReport.TabIndex = 2;
            this.btnUnsignedReport.Text = "Unsigned Report";
            this.btnUnsignedReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUnsignedReport.ThemeName = "Windows7";
            this.btnUnsignedReport.Click += new System.EventHandler(this.btnUnsignedReport_Click);
            // 
            // btnCloseMenu
            // 
            this.btnCloseMenu.Image = global::MelviDex.Properties.Resources.LeftArrowLong_Blue_32x42_72;
            this.btnCloseMenu.Location = new System.Drawing.Point(219, 282);
            this.btnCloseMenu.Name = "btnCloseMenu";
            this.btnCloseMenu.Size = new System.Drawing.Size(175, 38);
            this.btnCloseMenu.TabIndex = 7;
            this.btnCloseMenu.Text = "Close Reporting";
            this.btnCloseMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCloseMenu.ThemeName = "Windows7";
            this.btnCloseMenu.Click += new System.EventHandler(this.btnCloseMenu_Click);
            // 
            // btnFieldReport
            // 
            this.btnFieldReport.Image = global::MelviDex.Properties.Resources.base_map;
            this.btnFieldReport.Location = new System.Drawing.Point(12, 12);
            this.btnFieldReport.Name = "btnFieldReport";
            this.btnFieldReport.Size = new System.Drawing.Size(175, 38);
            this.btnFieldReport.TabIndex = 0;
            this.btnFieldReport.Text = "Field Report";
            this.btnFieldReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFieldReport.ThemeName = "Windows7";
            this.btnFieldReport.Click += new System.EventHandler(this.BtnFieldClick);
            // 
            // btnMissingWorkOrderScans
            // 
            this.btnMissingWorkOrderScans.Image = global::MelviDex.Properties.Resources.callout_16xLG;
            this.btnMissingWorkOrderScans.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMissingWorkOrderScans.Location = new System.Drawing.Point(219, 124);
            this.btnMissingWorkOrderScans.Name = "btnMissingWorkOrderScans";
            this.btnMissingWorkOrderScans.Size = new System.Drawing.Size(175, 38);
            this.btnMissingWorkOrderScans.TabIndex = 8;
            this.btnMissingWorkOrderScans.Text = "Missing Work Order Scans";
            this.btnMissingWorkOrderScans.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMissingWorkOrderScans.ThemeName = "Windows7";
            this.btnMissingWorkOrderScans.Click += new System.EventHandler(this.btnMissingWorkOrderScans_Click);
            // 
            // FrmReportMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(406, 332);
            this.Controls.Add(this.btnMissingWorkOrderScans);
            this.Controls.Add(this.btnIdCard);
            this.Controls.Add(this.btnPreFieldReports);
            this.Controls.Add(this.btnActivityReport);
            this.Controls.Add(this.btnServerWork);
            this.Controls.Add(this.btnAnalysisReport);
            this.Controls.Add(this.btnUnsignedReport);
            this.Controls.Add(this.btnCloseMenu);
            this.Controls.Add(this.btnFieldReport);
            this.Name = "FrmReportMenu";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reporting Menu";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmReportMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnIdCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreFieldReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActivityReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnServerWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAnalysisReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnsignedReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFieldReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMissingWorkOrderScans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
