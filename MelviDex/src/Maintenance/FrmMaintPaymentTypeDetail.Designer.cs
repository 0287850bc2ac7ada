namespace MelviDex.Maintenance
{
    partial class FrmMaintPaymentTypeDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtReferenceLength = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.txtReferenceLabel = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblReferenceLength = new Telerik.WinControls.UI.RadLabel();
            this.lblReferenceLabel = new Telerik.WinControls.UI.RadLabel();
            this.ddlGroupType = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.lblGroupType = new Telerik.WinControls.UI.RadLabel();
            this.txtCode = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblCode = new Telerik.WinControls.UI.RadLabel();
            this.chkIsActive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblName = new Telerik.WinControls.UI.RadLabel();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdEdit = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSaveAndClose = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenceLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenceLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReferenceLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReferenceLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlGroupType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGroupType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.txtReferenceLength);
            this.radGroupBox2.Controls.Add(this.txtReferenceLabel);
            this.radGroupBox2.Controls.Add(this.lblReferenceLength);
            this.radGroupBox2.Controls.Add(this.lblReferenceLabel);
            this.radGroupBox2.Controls.Add(this.ddlGroupType);
            this.radGroupBox2.Controls.Add(this.lblGroupType);
            this.radGroupBox2.Controls.Add(this.txtCode);
            this.radGroupBox2.Controls.Add(this.lblCode);
            this.radGroupBox2.Controls.Add(this.chkIsActive);
            this.radGroupBox2.Controls.Add(this.txtName);
            this.radGroupBox2.Controls.Add(this.lblName);
            this.radGroupBox2.HeaderText = "Attribute Information";
            this.radGroupBox2.Location = new System.Drawing.Point(3, 36);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox2.RootElement.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox2.Size = new System.Drawing.Size(555, 170);
            this.radGroupBox2.TabIndex = 25;
            this.radGroupBox2.Text = "Attribute Information";
            this.radGroupBox2.ThemeName = "Windows7";
            // 
            // txtReferenceLength
            // 
            this.txtReferenceLength.Location = new System.Drawing.Point(427, 82);
            this.txtReferenceLength.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtReferenceLength.Name = "txtReferenceLength";
            this.txtReferenceLength.RootElement.UseDefaultDisabledPaint = false;
            this.txtReferenceLength.Size = new System.Drawing.Size(68, 20);
            this.txtReferenceLength.TabIndex = 3;
            this.txtReferenceLength.Text = "0";
            this.txtReferenceLength.ThemeName = "Windows7";
            this.txtReferenceLength.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            this.txtReferenceLength.Validating += new System.ComponentModel.CancelEventHandler(this.txtReferenceLength_Validating);
            // 
            // txtReferenceLabel
            // 
            this.txtReferenceLabel.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtReferenceLabel.Location = new System.Drawing.Point(155, 82);
            this.txtReferenceLabel.MaxLength = 50;
            this.txtReferenceLabel.Name = "txtReferenceLabel";
            this.txtReferenceLabel.RootElement.UseDefaultDisabledPaint = false;
            this.txtReferenceLabel.Size = new System.Drawing.Size(243, 20);
            this.txtReferenceLabel.TabIndex = 2;
            this.txtReferenceLabel.ThemeName = "Windows7";
            this.txtReferenceLabel.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblReferenceLength
            // 
            this.lblReferenceLength.Location = new System.Drawing.Point(423, 69);
            this.lblReferenceLength.Name = "lblReferenceLength";
            this.lblReferenceLength.Size = new System.Drawing.Size(96, 16);
            this.lblReferenceLength.TabIndex = 49;
            this.lblReferenceLength.Text = "Reference Length";
            this.lblReferenceLength.ThemeName = "Windows7";
            // 
            // lblReferenceLabel
            // 
            this.lblReferenceLabel.Location = new System.Drawing.Point(152, 69);
            this.lblReferenceLabel.Name = "lblReferenceLabel";
            this.lblReferenceLabel.Size = new System.Drawing.Size(89, 16);
            this.lblReferenceLabel.TabIndex = 48;
            this.lblReferenceLabel.Text = "Reference Label";
            this.lblReferenceLabel.ThemeName = "Windows7";
            // 
            // ddlGroupType
            // 
            this.ddlGroupType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlGroupType.Location = new System.Drawing.Point(16, 36);
            this.ddlGroupType.Name = "ddlGroupType";
            this.ddlGroupType.Size = new System.Drawing.Size(225, 20);
            this.ddlGroupType.TabIndex = 0;
            this.ddlGroupType.ThemeName = "Windows7";
            this.ddlGroupType.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblGroupType
            // 
            this.lblGroupType.Location = new System.Drawing.Point(12, 23);
            this.lblGroupType.Name = "lblGroupType";
            this.lblGroupType.Size = new System.Drawing.Size(41, 16);
            this.lblGroupType.TabIndex = 46;
            this.lblGroupType.Text = "Group:";
            this.lblGroupType.ThemeName = "Windows7";
            // 
            // txtCode
            // 
            this.txtCode.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtCode.Location = new System.Drawing.Point(13, 82);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.RootElement.UseDefaultDisabledPaint = false;
            this.txtCode.Size = new System.Drawing.Size(105, 20);
            this.txtCode.TabIndex = 1;
            this.txtCode.ThemeName = "Windows7";
            this.txtCode.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(13, 69);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(36, 16);
            this.lblCode.TabIndex = 45;
            this.lblCode.Text = "Code:";
            this.lblCode.ThemeName = "Windows7";
            // 
            // chkIsActive
            // 
            this.chkIsActive.Location = new System.Drawing.Point(472, 36);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(67, 14);
            this.chkIsActive.TabIndex = 5;
            this.chkIsActive.Text = "Is Active?";
            this.chkIsActive.ThemeName = "Windows7";
            this.chkIsActive.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkIsActive.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkIsActiveToggleStateChanged);
            // 
            // txtName
            // 
            this.txtName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtName.Location = new System.Drawing.Point(12, 127);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.RootElement.UseDefaultDisabledPaint = false;
            this.txtName.Size = new System.Drawing.Size(527, 20);
            this.txtName.TabIndex = 4;
            this.txtName.ThemeName = "Windows7";
            this.txtName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 110);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(66, 16);
            this.lblName.TabIndex = 24;
            this.lblName.Text = "Description:";
            this.lblName.ThemeName = "Windows7";
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblEditStatus});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 212);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(558, 28);
            this.radStatusStrip1.SizingGrip = false;
            this.radStatusStrip1.TabIndex = 26;
            this.radStatusStrip1.Text = "radStatusStrip1";
            this.radStatusStrip1.ThemeName = "Windows7";
            // 
            // lblEditStatus
            // 
            this.lblEditStatus.AccessibleDescription = "Modified";
            this.lblEditStatus.AccessibleName = "Modified";
            this.lblEditStatus.Image = global::MelviDex.Properties.Resources.WarningHS;
            this.lblEditStatus.Margin = new System.Windows.Forms.Padding(1);
            this.lblEditStatus.Name = "lblEditStatus";
            this.radStatusStrip1.SetSpring(this.lblEditStatus, false);
            this.lblEditStatus.Text = "Modified";
            this.lblEditStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lblEditStatus.TextWrap = true;
            this.lblEditStatus.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(558, 30);
            this.radCommandBar1.TabIndex = 27;
            this.radCommandBar1.Text = "radCommandBar1";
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
            this.commandBarStripElement1.DisplayName = "Process Type Maintenance";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdEdit,
            this.cmdSave,
            this.cmdSaveAndClose,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdEdit
            // 
            this.cmdEdit.AccessibleDescription = "Edit";
            this.cmdEdit.AccessibleName = "Edit";
            this.cmdEdit.DisplayName = "Edit";
            this.cmdEdit.DrawText = true;
            this.cmdEdit.Image = global::MelviDex.Properties.Resources.Edit16x16;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEdit.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdEdit.Click += new System.EventHandler(this.CmdEditClick);
            // 
            // cmdSave
            // 
            this.cmdSave.AccessibleDescription = "Save";
            this.cmdSave.AccessibleName = "Save";
            this.cmdSave.DisplayName = "Save";
            this.cmdSave.DrawText = true;
            this.cmdSave.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "Save";
            this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSave.ToolTipText = "Ctrl-s";
            this.cmdSave.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdSave.Click += new System.EventHandler(this.CmdSaveClick);
            // 
            // cmdSaveAndClose
            // 
            this.cmdSaveAndClose.AccessibleDescription = "Save and Close";
            this.cmdSaveAndClose.AccessibleName = "Save and Close";
            this.cmdSaveAndClose.DisplayName = "Save and Close";
            this.cmdSaveAndClose.DrawText = true;
            this.cmdSaveAndClose.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSaveAndClose.Name = "cmdSaveAndClose";
            this.cmdSaveAndClose.Text = "Save and Close";
            this.cmdSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSaveAndClose.ToolTipText = "Ctrl-s";
            this.cmdSaveAndClose.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdSaveAndClose.Click += new System.EventHandler(this.CmdSaveAndCloseClick);
            // 
            // cmdClose
            // 
            this.cmdClose.AccessibleDescription = "Close";
            this.cmdClose.AccessibleName = "Close";
            this.cmdClose.DisplayName = "Close Form";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.ToolTipText = "Ctrl-q";
            this.cmdClose.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdClose.Click += new System.EventHandler(this.CmdCloseClick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FrmMaintPaymentTypeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 240);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radGroupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmMaintPaymentTypeDetail";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Payment Type Maintenance";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMaintChargePaymentTypeDetailFormClosing);
            this.Load += new System.EventHandler(this.FrmMaintPaymentTypeDetailLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenceLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenceLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReferenceLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReferenceLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlGroupType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGroupType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtName;
        private Telerik.WinControls.UI.RadLabel lblName;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIsActive;
        private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
        private Telerik.WinControls.UI.CommandBarButton cmdSave;
        private Telerik.WinControls.UI.CommandBarButton cmdSaveAndClose;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.CommandBarButton cmdEdit;
        private Telerik.WinControls.UI.RadLabel lblCode;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtCode;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtReferenceLength;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtReferenceLabel;
        private Telerik.WinControls.UI.RadLabel lblReferenceLength;
        private Telerik.WinControls.UI.RadLabel lblReferenceLabel;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlGroupType;
        private Telerik.WinControls.UI.RadLabel lblGroupType;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
