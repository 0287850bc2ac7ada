namespace MelviDex.Maintenance
{
    partial class FrmMaintLookupDetail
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
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.ddlReport = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.lblReport = new Telerik.WinControls.UI.RadLabel();
            this.ddlAttributes = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.lblAttributeLabel = new Telerik.WinControls.UI.RadLabel();
            this.lblState = new Telerik.WinControls.UI.RadLabel();
            this.ddlState = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.chkStateSpecific = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAttributeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStateSpecific)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.ddlReport);
            this.radGroupBox2.Controls.Add(this.lblReport);
            this.radGroupBox2.Controls.Add(this.ddlAttributes);
            this.radGroupBox2.Controls.Add(this.lblAttributeLabel);
            this.radGroupBox2.Controls.Add(this.lblState);
            this.radGroupBox2.Controls.Add(this.ddlState);
            this.radGroupBox2.Controls.Add(this.chkStateSpecific);
            this.radGroupBox2.Controls.Add(this.chkIsActive);
            this.radGroupBox2.Controls.Add(this.txtName);
            this.radGroupBox2.Controls.Add(this.lblName);
            this.radGroupBox2.HeaderText = "Attribute Information";
            this.radGroupBox2.Location = new System.Drawing.Point(3, 36);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox2.Size = new System.Drawing.Size(552, 211);
            this.radGroupBox2.TabIndex = 25;
            this.radGroupBox2.Text = "Attribute Information";
            this.radGroupBox2.ThemeName = "Windows7";
            // 
            // ddlReport
            // 
            this.ddlReport.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlReport.LimitToText = false;
            this.ddlReport.Location = new System.Drawing.Point(12, 174);
            this.ddlReport.Name = "ddlReport";
            this.ddlReport.Size = new System.Drawing.Size(527, 20);
            this.ddlReport.TabIndex = 5;
            this.ddlReport.ThemeName = "Windows7";
            this.ddlReport.SelectedValueChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            this.ddlReport.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblReport
            // 
            this.lblReport.Location = new System.Drawing.Point(12, 156);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(104, 16);
            this.lblReport.TabIndex = 49;
            this.lblReport.Text = "Report Association:";
            this.lblReport.ThemeName = "Windows7";
            // 
            // ddlAttributes
            // 
            this.ddlAttributes.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlAttributes.LimitToText = false;
            this.ddlAttributes.Location = new System.Drawing.Point(12, 130);
            this.ddlAttributes.Name = "ddlAttributes";
            this.ddlAttributes.Size = new System.Drawing.Size(527, 20);
            this.ddlAttributes.TabIndex = 4;
            this.ddlAttributes.ThemeName = "Windows7";
            this.ddlAttributes.SelectedValueChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            this.ddlAttributes.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblAttributeLabel
            // 
            this.lblAttributeLabel.Location = new System.Drawing.Point(12, 112);
            this.lblAttributeLabel.Name = "lblAttributeLabel";
            this.lblAttributeLabel.Size = new System.Drawing.Size(98, 16);
            this.lblAttributeLabel.TabIndex = 48;
            this.lblAttributeLabel.Text = "Special Attributes:";
            this.lblAttributeLabel.ThemeName = "Windows7";
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(129, 18);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(36, 16);
            this.lblState.TabIndex = 47;
            this.lblState.Text = "State:";
            this.lblState.ThemeName = "Windows7";
            // 
            // ddlState
            // 
            this.ddlState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlState.LimitToText = false;
            this.ddlState.Location = new System.Drawing.Point(132, 36);
            this.ddlState.Name = "ddlState";
            this.ddlState.Size = new System.Drawing.Size(317, 20);
            this.ddlState.TabIndex = 1;
            this.ddlState.ThemeName = "Windows7";
            this.ddlState.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlState_SelectedIndexChanged);
            // 
            // chkStateSpecific
            // 
            this.chkStateSpecific.Location = new System.Drawing.Point(12, 36);
            this.chkStateSpecific.Name = "chkStateSpecific";
            this.chkStateSpecific.Size = new System.Drawing.Size(103, 18);
            this.chkStateSpecific.TabIndex = 0;
            this.chkStateSpecific.Text = "Is State Specific?";
            this.chkStateSpecific.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkStateSpecificToggleStateChanged);
            // 
            // chkIsActive
            // 
            this.chkIsActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsActive.Location = new System.Drawing.Point(472, 36);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(69, 16);
            this.chkIsActive.TabIndex = 2;
            this.chkIsActive.Text = "Is Active?";
            this.chkIsActive.ThemeName = "Windows7";
            this.chkIsActive.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkIsActive.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkIsActiveToggleStateChanged);
            // 
            // txtName
            // 
            this.txtName.Format = default(RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes);
            this.txtName.Location = new System.Drawing.Point(12, 86);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.RootElement.UseDefaultDisabledPaint = false;
            this.txtName.Size = new System.Drawing.Size(527, 20);
            this.txtName.TabIndex = 3;
            this.txtName.ThemeName = "Windows7";
            this.txtName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 69);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(106, 16);
            this.lblName.TabIndex = 24;
            this.lblName.Text = "Lookup Description:";
            this.lblName.ThemeName = "Windows7";
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblEditStatus});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 253);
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
            // FrmMaintLookupDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 281);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radGroupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmMaintLookupDetail";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lookup Maintenance";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMaintLookupDetailFormClosing);
            this.Load += new System.EventHandler(this.FrmMaintLookupDetailLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAttributeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStateSpecific)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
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
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkStateSpecific;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlState;
        private Telerik.WinControls.UI.RadLabel lblState;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlAttributes;
        private Telerik.WinControls.UI.RadLabel lblAttributeLabel;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlReport;
        private Telerik.WinControls.UI.RadLabel lblReport;
    }
}
