namespace MelviDex.Scanning
{
    partial class FrmScanBatch
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlDevices;
        private Telerik.WinControls.UI.RadLabel lblDevices;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlQuality;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdScanBatch;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;   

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
            this.ddlDevices = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.lblDevices = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.ddlQuality = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdScanBatch = new Telerik.WinControls.UI.CommandBarButton();
            cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();


            ((System.ComponentModel.ISupportInitialize)(this.ddlDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ddlDevices
            // 
            this.ddlDevices.DropDownAnimationEnabled = true;
            this.ddlDevices.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlDevices.Location = new System.Drawing.Point(22, 66);
            this.ddlDevices.Name = "ddlDevices";
            this.ddlDevices.ShowImageInEditorArea = true;
            this.ddlDevices.Size = new System.Drawing.Size(302, 22);
            this.ddlDevices.TabIndex = 0;
            this.ddlDevices.ThemeName = "Windows7";
            // 
            // lblDevices
            // 
            this.lblDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDevices.Location = new System.Drawing.Point(22, 47);
            this.lblDevices.Name = "lblDevices";
            this.lblDevices.Size = new System.Drawing.Size(51, 16);
            this.lblDevices.TabIndex = 1;
            this.lblDevices.Text = "Devices:";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel1.Location = new System.Drawing.Point(22, 103);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(46, 16);
            this.radLabel1.TabIndex = 2;
            this.radLabel1.Text = "Quality:";
            // 
            // ddlQuality
            // 
            this.ddlQuality.DropDownAnimationEnabled = true;
            this.ddlQuality.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlQuality.Location = new System.Drawing.Point(22, 126);
            this.ddlQuality.Name = "ddlQuality";
            this.ddlQuality.ShowImageInEditorArea = true;
            this.ddlQuality.Size = new System.Drawing.Size(302, 22);
            this.ddlQuality.TabIndex = 1;
            this.ddlQuality.ThemeName = "Windows7";
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.AutoSize = true;
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(354, 30);
            this.radCommandBar1.TabIndex = 3;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            ((Telerik.WinControls.UI.RadCommandBarVisualElement)(this.commandBarRowElement1)).DisplayName = null;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.AccessibleDescription = "Scanner Toolbar";
            this.commandBarStripElement1.AccessibleName = "Scanner Toolbar";
            ((Telerik.WinControls.UI.RadCommandBarVisualElement)(this.commandBarStripElement1)).DisplayName = "Scanner Toolbar";
            this.commandBarStripElement1.FloatingForm = null;
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdScanBatch,
            cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdScanBatch
            // 
            this.cmdScanBatch.AccessibleDescription = "Scan Batch";
            this.cmdScanBatch.AccessibleName = "Scan Batch";
            ((Telerik.WinControls.UI.RadCommandBarVisualElement)(this.cmdScanBatch)).DisplayName = "Batch Scan";
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdScanBatch)).DrawText = true;
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdScanBatch)).Image = global::MelviDex.Properties.Resources.FaxHS;
            this.cmdScanBatch.Name = "cmdScanBatch";
            this.cmdScanBatch.Text = "Batch Scan";
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdScanBatch)).TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdScanBatch.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdScanBatch.VisibleInOverflowMenu = true;
            this.cmdScanBatch.Click += new System.EventHandler(this.CmdScanBatchClick);
            // 
            //cmdCloseForm 
            // 
            cmdCloseForm.AccessibleDescription = "Close Form";
            cmdCloseForm.AccessibleName = "Close Form";
            ((Telerik.WinControls.UI.RadCommandBarVisualElement)(cmdCloseForm)).DisplayName = "Close Form";
            ((Telerik.WinControls.UI.LightVisualElement)(cmdCloseForm)).DrawText = true;
            ((Telerik.WinControls.UI.LightVisualElement)(cmdCloseForm)).Image = global::MelviDex.Properties.Resources.GoToPrevious;
            cmdCloseForm.Name = "cmdCloseForm";
            cmdCloseForm.Text = "Close Form";
            ((Telerik.WinControls.UI.LightVisualElement)(cmdCloseForm)).TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            cmdCloseForm.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            cmdCloseForm.VisibleInOverflowMenu = true;
            cmdCloseForm.Click += new System.EventHandler(this.CmdCloseFormClick);
            // 
            // frmScanBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 186);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.ddlQuality);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.lblDevices);
            this.Controls.Add(this.ddlDevices);
            this.Name = "frmScanBatch";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch Scan Documents";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmScanBatchLoad);
            ((System.ComponentModel.ISupportInitialize)(this.ddlDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
