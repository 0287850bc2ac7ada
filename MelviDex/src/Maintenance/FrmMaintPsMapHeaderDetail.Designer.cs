namespace MelviDex.Maintenance
{
    partial class FrmMaintPsMapHeaderDetail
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
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
            this.chkIsActive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblName = new Telerik.WinControls.UI.RadLabel();
            this.cmdEdit = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdSaveAndClose = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.chkIsDefault = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.windows7Theme2 = new Telerik.WinControls.Themes.Windows7Theme();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdClose
            // 
            this.cmdClose.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmdClose.DisplayName = "Close Form";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmdClose.ToolTipText = "Ctrl-q";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmdSave.DisplayName = "Save";
            this.cmdSave.DrawText = true;
            this.cmdSave.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "Save";
            this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSave.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmdSave.ToolTipText = "Ctrl-s";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // chkIsActive
            // 
            this.chkIsActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsActive.Location = new System.Drawing.Point(395, 23);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(69, 16);
            this.chkIsActive.TabIndex = 44;
            this.chkIsActive.Text = "Is Active?";
            this.chkIsActive.ThemeName = "Windows7";
            this.chkIsActive.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkIsActive.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsActive_ToggleStateChanged);
            // 
            // txtName
            // 
            this.txtName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtName.Location = new System.Drawing.Point(13, 56);
            this.txtName.MaxLength = 255;
            this.txtName.Name = "txtName";
            this.txtName.RootElement.UseDefaultDisabledPaint = false;
            this.txtName.Size = new System.Drawing.Size(527, 20);
            this.txtName.TabIndex = 1;
            this.txtName.ThemeName = "Windows7";
            this.txtName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(13, 39);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(72, 16);
            this.lblName.TabIndex = 24;
            this.lblName.Text = "Profile Name";
            this.lblName.ThemeName = "Windows7";
            // 
            // cmdEdit
            // 
            this.cmdEdit.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmdEdit.DisplayName = "Edit";
            this.cmdEdit.DrawText = true;
            this.cmdEdit.Image = global::MelviDex.Properties.Resources.Edit16x16;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEdit.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarStripElement1.DisplayName = "Process Type Maintenance";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdEdit,
            this.cmdSave,
            this.cmdSaveAndClose,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            this.commandBarStripElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // cmdSaveAndClose
            // 
            this.cmdSaveAndClose.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmdSaveAndClose.DisplayName = "Save and Close";
            this.cmdSaveAndClose.DrawText = true;
            this.cmdSaveAndClose.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSaveAndClose.Name = "cmdSaveAndClose";
            this.cmdSaveAndClose.Text = "Save and Close";
            this.cmdSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSaveAndClose.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmdSaveAndClose.ToolTipText = "Ctrl-s";
            this.cmdSaveAndClose.Click += new System.EventHandler(this.cmdSaveAndClose_Click);
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            this.commandBarRowElement1.Text = "";
            this.commandBarRowElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // lblEditStatus
            // 
            this.lblEditStatus.Image = global::MelviDex.Properties.Resources.WarningHS;
            this.lblEditStatus.Margin = new System.Windows.Forms.Padding(1);
            this.lblEditStatus.Name = "lblEditStatus";
            this.radStatusStrip1.SetSpring(this.lblEditStatus, false);
            this.lblEditStatus.Text = "Modified";
            this.lblEditStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lblEditStatus.TextWrap = true;
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblEditStatus});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 136);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(557, 28);
            this.radStatusStrip1.SizingGrip = false;
            this.radStatusStrip1.TabIndex = 29;
            this.radStatusStrip1.Text = "radStatusStrip1";
            this.radStatusStrip1.ThemeName = "Windows7";
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(557, 30);
            this.radCommandBar1.TabIndex = 30;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.chkIsDefault);
            this.radGroupBox2.Controls.Add(this.chkIsActive);
            this.radGroupBox2.Controls.Add(this.txtName);
            this.radGroupBox2.Controls.Add(this.lblName);
            this.radGroupBox2.HeaderText = "Profile Map Information";
            this.radGroupBox2.Location = new System.Drawing.Point(3, 36);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox2.Size = new System.Drawing.Size(552, 93);
            this.radGroupBox2.TabIndex = 28;
            this.radGroupBox2.Text = "Profile Map Information";
            this.radGroupBox2.ThemeName = "Windows7";
            // 
            // chkIsDefault
            // 
            this.chkIsDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsDefault.Location = new System.Drawing.Point(470, 23);
            this.chkIsDefault.Name = "chkIsDefault";
            this.chkIsDefault.Size = new System.Drawing.Size(74, 16);
            this.chkIsDefault.TabIndex = 45;
            this.chkIsDefault.Text = "Is Default?";
            this.chkIsDefault.ThemeName = "Windows7";
            this.chkIsDefault.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkIsDefault.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsDefault_ToggleStateChanged);
            // 
            // FrmMaintPsMapHeaderDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 164);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.radGroupBox2);
            this.Name = "FrmMaintPsMapHeaderDetail";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmMaintPSMapHeaderDetail";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMaintPSMapHeaderDetail_FormClosing);
            this.Load += new System.EventHandler(this.frmMaintPSMapHeaderDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.CommandBarButton cmdSave;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIsActive;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtName;
        private Telerik.WinControls.UI.RadLabel lblName;
        private Telerik.WinControls.UI.CommandBarButton cmdEdit;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdSaveAndClose;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIsDefault;
    }
}
