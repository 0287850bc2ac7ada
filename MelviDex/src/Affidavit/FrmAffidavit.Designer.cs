namespace MelviDex.Affidavit
{
    partial class FrmAffidavit : RenneTro.ProcessOrganizer.QuataVo
    {
        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdPrintAffidavit = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdPreview = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.lbAffidavits = new Telerik.WinControls.UI.RadListControl();
            this.chkIncludeTotals = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkUseUC = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.ddlPTS = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.rbNotary = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbCertification = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbCertificationAndNotary = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.lblOperatingStates = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAffidavits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseUC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertificationAndNotary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOperatingStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.radLabel1.Location = new System.Drawing.Point(13, 53);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(95, 18);
            this.radLabel1.TabIndex = 3;
            this.radLabel1.Text = "Person To Serve:";
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.radLabel2.Location = new System.Drawing.Point(13, 98);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(85, 18);
            this.radLabel2.TabIndex = 4;
            this.radLabel2.Text = "Affidavit Type:";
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
            this.cmdPrintAffidavit,
            this.cmdPreview,
            this.cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdPrintAffidavit
            // 
            this.cmdPrintAffidavit.AccessibleDescription = "Print Affidavit";
            this.cmdPrintAffidavit.AccessibleName = "Print Affidavit";
            this.cmdPrintAffidavit.DisplayName = "File Batch";
            this.cmdPrintAffidavit.DrawText = true;
            this.cmdPrintAffidavit.Image = global::MelviDex.Properties.Resources.PrintView_32x42;
            this.cmdPrintAffidavit.Name = "cmdPrintAffidavit";
            this.cmdPrintAffidavit.Text = "Print Affidavit";
            this.cmdPrintAffidavit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdPrintAffidavit.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdPrintAffidavit.Click += new System.EventHandler(this.cmdPrintAffidavit_Click);
            // 
            // cmdPreview
            // 
            this.cmdPreview.AccessibleDescription = "Preview Affidavit";
            this.cmdPreview.AccessibleName = "Preview Affidavit";
            this.cmdPreview.DisplayName = "Preview";
            this.cmdPreview.DrawText = true;
            this.cmdPreview.Image = global::MelviDex.Properties.Resources.ViewAllPages_32x32;
            this.cmdPreview.Name = "cmdPreview";
            this.cmdPreview.Text = "Preview Affidavit";
            this.cmdPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdPreview.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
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
            this.cmdCloseForm.Click += new System.EventHandler(this.CmdCloseFormClick);
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(405, 40);
            this.radCommandBar1.TabIndex = 5;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // lbAffidavits
            // 
            this.lbAffidavits.Location = new System.Drawing.Point(13, 122);
            this.lbAffidavits.Name = "lbAffidavits";
            this.lbAffidavits.Size = new System.Drawing.Size(380, 292);
            this.lbAffidavits.TabIndex = 1;
            this.lbAffidavits.Text = "radListControl1";
            this.lbAffidavits.ThemeName = "Windows7";
            // 
            // chkIncludeTotals
            // 
            this.chkIncludeTotals.Location = new System.Drawing.Point(13, 477);
            this.chkIncludeTotals.Name = "chkIncludeTotals";
            this.chkIncludeTotals.Size = new System.Drawing.Size(150, 16);
            this.chkIncludeTotals.TabIndex = 6;
            this.chkIncludeTotals.Text = "Include Totals on Affidavit";
            this.chkIncludeTotals.ThemeName = "Windows7";
            // 
            // chkUseUC
            // 
            this.chkUseUC.Location = new System.Drawing.Point(13, 455);
            this.chkUseUC.Name = "chkUseUC";
            this.chkUseUC.Size = new System.Drawing.Size(163, 16);
            this.chkUseUC.TabIndex = 5;
            this.chkUseUC.Text = "Use Upper Case on Affidavit";
            this.chkUseUC.ThemeName = "Windows7";
            // 
            // ddlPTS
            // 
            this.ddlPTS.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlPTS.LimitToText = false;
            this.ddlPTS.Location = new System.Drawing.Point(13, 72);
            this.ddlPTS.Name = "ddlPTS";
            this.ddlPTS.Size = new System.Drawing.Size(380, 20);
            this.ddlPTS.TabIndex = 0;
            this.ddlPTS.ThemeName = "Windows7";
            this.ddlPTS.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPTS_SelectedIndexChanged);
            // 
            // rbNotary
            // 
            this.rbNotary.Location = new System.Drawing.Point(134, 420);
            this.rbNotary.Name = "rbNotary";
            this.rbNotary.Size = new System.Drawing.Size(54, 16);
            this.rbNotary.TabIndex = 3;
            this.rbNotary.Text = "Notary";
            this.rbNotary.ThemeName = "Windows7";
            // 
            // rbCertification
            // 
            this.rbCertification.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbCertification.Location = new System.Drawing.Point(13, 420);
            this.rbCertification.Name = "rbCertification";
            this.rbCertification.Size = new System.Drawing.Size(80, 16);
            this.rbCertification.TabIndex = 2;
            this.rbCertification.TabStop = true;
            this.rbCertification.Text = "Certification";
            this.rbCertification.ThemeName = "Windows7";
            this.rbCertification.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // rbCertificationAndNotary
            // 
            this.rbCertificationAndNotary.Location = new System.Drawing.Point(229, 420);
            this.rbCertificationAndNotary.Name = "rbCertificationAndNotary";
            this.rbCertificationAndNotary.Size = new System.Drawing.Size(138, 16);
            this.rbCertificationAndNotary.TabIndex = 4;
            this.rbCertificationAndNotary.Text = "Certification and Notary";
            this.rbCertificationAndNotary.ThemeName = "Windows7";
            // 
            // lblOperatingStates
            // 
            this.lblOperatingStates.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point);
            this.lblOperatingStates.ForeColor = System.Drawing.Color.Blue;
            this.lblOperatingStates.Location = new System.Drawing.Point(105, 98);
            this.lblOperatingStates.Name = "lblOperatingStates";
            this.lblOperatingStates.Size = new System.Drawing.Size(123, 18);
            this.lblOperatingStates.TabIndex = 7;
            this.lblOperatingStates.Text = "Operating State: Illinois";
            this.lblOperatingStates.Click += new System.EventHandler(this.lblOperatingStates_Click);
            // 
            // FrmAffidavit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 519);
            this.Controls.Add(this.lblOperatingStates);
            this.Controls.Add(this.rbCertificationAndNotary);
            this.Controls.Add(this.rbCertification);
            this.Controls.Add(this.rbNotary);
            this.Controls.Add(this.lbAffidavits);
            this.Controls.Add(this.chkIncludeTotals);
            this.Controls.Add(this.chkUseUC);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.ddlPTS);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmAffidavit";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Affidavit Print";
            this.ThemeName = "Windows7";
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAffidavits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseUC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertificationAndNotary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOperatingStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlPTS;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdPrintAffidavit;
        private Telerik.WinControls.UI.CommandBarButton cmdPreview;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkUseUC;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIncludeTotals;
        private Telerik.WinControls.UI.RadListControl lbAffidavits;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbNotary;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbCertification;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbCertificationAndNotary;
        private Telerik.WinControls.UI.RadLabel lblOperatingStates;
    }
}
