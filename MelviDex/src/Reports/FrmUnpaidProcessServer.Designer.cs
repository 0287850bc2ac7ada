namespace MelviDex.Reports
{
    partial class FrmUnpaidProcessServer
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
            this.ddlProcessServer = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.chkShowTotals = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.lblProcessServer = new Telerik.WinControls.UI.RadLabel();
            this.chkPrintBoth = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtMilesForPeriod = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProcessServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcessServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintBoth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMilesForPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(537, 40);
            this.radCommandBar1.TabIndex = 4;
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
            // ddlProcessServer
            // 
            this.ddlProcessServer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlProcessServer.LimitToText = false;
            this.ddlProcessServer.Location = new System.Drawing.Point(116, 62);
            this.ddlProcessServer.Name = "ddlProcessServer";
            this.ddlProcessServer.Size = new System.Drawing.Size(394, 20);
            this.ddlProcessServer.TabIndex = 0;
            this.ddlProcessServer.ThemeName = "Windows7";
            // 
            // chkShowTotals
            // 
            this.chkShowTotals.Location = new System.Drawing.Point(116, 133);
            this.chkShowTotals.Name = "chkShowTotals";
            this.chkShowTotals.Size = new System.Drawing.Size(82, 16);
            this.chkShowTotals.TabIndex = 2;
            this.chkShowTotals.Text = "Show Totals";
            this.chkShowTotals.ThemeName = "Windows7";
            // 
            // lblProcessServer
            // 
            this.lblProcessServer.Location = new System.Drawing.Point(13, 66);
            this.lblProcessServer.Name = "lblProcessServer";
            this.lblProcessServer.Size = new System.Drawing.Size(87, 16);
            this.lblProcessServer.TabIndex = 5;
            this.lblProcessServer.Text = "Process Server:";
            this.lblProcessServer.ThemeName = "Windows7";
            // 
            // chkPrintBoth
            // 
            this.chkPrintBoth.Location = new System.Drawing.Point(116, 156);
            this.chkPrintBoth.Name = "chkPrintBoth";
            this.chkPrintBoth.Size = new System.Drawing.Size(232, 16);
            this.chkPrintBoth.TabIndex = 3;
            this.chkPrintBoth.Text = "Save time and print with and without totals";
            this.chkPrintBoth.ThemeName = "Windows7";
            this.chkPrintBoth.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkPrintBoth_ToggleStateChanged);
            // 
            // txtMilesForPeriod
            // 
            this.txtMilesForPeriod.Location = new System.Drawing.Point(116, 98);
            this.txtMilesForPeriod.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtMilesForPeriod.Name = "txtMilesForPeriod";
            this.txtMilesForPeriod.RootElement.UseDefaultDisabledPaint = false;
            this.txtMilesForPeriod.Size = new System.Drawing.Size(82, 20);
            this.txtMilesForPeriod.TabIndex = 1;
            this.txtMilesForPeriod.TabStop = false;
            this.txtMilesForPeriod.Text = "0";
            this.txtMilesForPeriod.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtMilesForPeriod.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(13, 98);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(92, 16);
            this.radLabel1.TabIndex = 8;
            this.radLabel1.Text = "Miles For Period:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // FrmUnpaidProcessServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 202);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.txtMilesForPeriod);
            this.Controls.Add(this.chkPrintBoth);
            this.Controls.Add(this.lblProcessServer);
            this.Controls.Add(this.chkShowTotals);
            this.Controls.Add(this.ddlProcessServer);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmUnpaidProcessServer";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Unpaid Process Server Report";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmUnpaidProcessServerReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProcessServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcessServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintBoth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMilesForPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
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
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlProcessServer;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkShowTotals;
        private Telerik.WinControls.UI.RadLabel lblProcessServer;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkPrintBoth;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtMilesForPeriod;
        private Telerik.WinControls.UI.RadLabel radLabel1;
    }
}
