using RenneTro.ProcessOrganizer.LorriTia;
using MelviDex.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    partial class FrmMaintStateDetail
    {
        private System.ComponentModel.IContainer components;
        private Windows7Theme windows7Theme1;
        private RadGroupBox radGroupBox2;
        private MbguiTextBox txtName;
        private MbguiTextBox txtStateAbbreviation;
        private RadLabel lblName;
        private RadLabel lblCode;
        private RadStatusStrip radStatusStrip1;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private MbguiCheckBox chkIsActive;
        private RadLabelElement lblEditStatus;
        private CommandBarButton cmdSave;
        private CommandBarButton cmdSaveAndClose;
        private CommandBarButton cmdClose;
        private CommandBarButton cmdEdit;
        private RadLabel lblCountry;
        private MbguiDropDownList ddlCountry;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            RadListDataItem radListDataItem1 = new RadListDataItem();
            RadListDataItem radListDataItem2 = new RadListDataItem();
            this.windows7Theme1 = new Windows7Theme();
            this.radGroupBox2 = new RadGroupBox();
            this.ddlCountry = new MbguiDropDownList();
            this.lblCountry = new RadLabel();
            this.chkIsActive = new MbguiCheckBox();
            this.txtName = new MbguiTextBox();
            this.txtStateAbbreviation = new MbguiTextBox();
            this.lblName = new RadLabel();
            this.lblCode = new RadLabel();
            this.radStatusStrip1 = new RadStatusStrip();
            this.lblEditStatus = new RadLabelElement();
            this.radCommandBar1 = new RadCommandBar();
            this.commandBarRowElement1 = new CommandBarRowElement();
            this.commandBarStripElement1 = new CommandBarStripElement();
            this.cmdEdit = new CommandBarButton();
            this.cmdSave = new CommandBarButton();
            this.cmdSaveAndClose = new CommandBarButton();
            this.cmdClose = new CommandBarButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStateAbbreviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.ddlCountry);
            this.radGroupBox2.Controls.Add(this.lblCountry);
            this.radGroupBox2.Controls.Add(this.chkIsActive);
            this.radGroupBox2.Controls.Add(this.txtName);
            this.radGroupBox2.Controls.Add(this.txtStateAbbreviation);
            this.radGroupBox2.Controls.Add(this.lblName);
            this.radGroupBox2.Controls.Add(this.lblCode);
            this.radGroupBox2.HeaderText = "State Information";
            this.radGroupBox2.Location = new System.Drawing.Point(3, 36);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox2.RootElement.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox2.Size = new System.Drawing.Size(552, 124);
            this.radGroupBox2.TabIndex = 25;
            this.radGroupBox2.Text = "State Information";
            this.radGroupBox2.ThemeName = "Windows7";
            // 
            // ddlCountry
            // 
            this.ddlCountry.DropDownStyle = RadDropDownStyle.DropDownList;
            radListDataItem1.Tag = "US";
            radListDataItem1.Text = "United States";
            radListDataItem1.TextWrap = true;
            radListDataItem2.Tag = "CA";
            radListDataItem2.Text = "Canada";
            radListDataItem2.TextWrap = true;
            this.ddlCountry.Items.Add(radListDataItem1);
            this.ddlCountry.Items.Add(radListDataItem2);
            this.ddlCountry.Location = new System.Drawing.Point(187, 36);
            this.ddlCountry.Name = "ddlCountry";
            this.ddlCountry.Size = new System.Drawing.Size(212, 20);
            this.ddlCountry.TabIndex = 46;
            this.ddlCountry.ThemeName = "Windows7";
            this.ddlCountry.SelectedValueChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            this.ddlCountry.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(183, 19);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(49, 16);
            this.lblCountry.TabIndex = 45;
            this.lblCountry.Text = "Country:";
            this.lblCountry.ThemeName = "Windows7";
            // 
            // chkIsActive
            // 
            this.chkIsActive.Location = new System.Drawing.Point(472, 36);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(67, 14);
            this.chkIsActive.TabIndex = 44;
            this.chkIsActive.Text = "Is Active?";
            this.chkIsActive.ThemeName = "Windows7";
            this.chkIsActive.ToggleState = ToggleState.On;
            this.chkIsActive.ToggleStateChanged += new StateChangedEventHandler(this.ChkIsActiveToggleStateChanged);
            // 
            // txtName
            // 
            this.txtName.Format = MbguiTextBox.FormatTypes.None;
            this.txtName.Location = new System.Drawing.Point(12, 79);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.RootElement.UseDefaultDisabledPaint = false;
            this.txtName.Size = new System.Drawing.Size(527, 20);
            this.txtName.TabIndex = 1;
            this.txtName.ThemeName = "Windows7";
            this.txtName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtStateAbbreviation
            // 
            this.txtStateAbbreviation.Format = MbguiTextBox.FormatTypes.None;
            this.txtStateAbbreviation.Location = new System.Drawing.Point(12, 36);
            this.txtStateAbbreviation.MaxLength = 2;
            this.txtStateAbbreviation.Name = "txtStateAbbreviation";
            this.txtStateAbbreviation.RootElement.UseDefaultDisabledPaint = false;
            this.txtStateAbbreviation.Size = new System.Drawing.Size(51, 20);
            this.txtStateAbbreviation.TabIndex = 0;
            this.txtStateAbbreviation.ThemeName = "Windows7";
            this.txtStateAbbreviation.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 62);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(69, 16);
            this.lblName.TabIndex = 24;
            this.lblName.Text = "State Name:";
            this.lblName.ThemeName = "Windows7";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 19);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(102, 16);
            this.lblCode.TabIndex = 23;
            this.lblCode.Text = "State Abbreviation:";
            this.lblCode.ThemeName = "Windows7";
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new RadItem[] {
            this.lblEditStatus});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 175);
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
            this.lblEditStatus.Image = Resources.WarningHS;
            this.lblEditStatus.Margin = new System.Windows.Forms.Padding(1);
            this.lblEditStatus.Name = "lblEditStatus";
            this.radStatusStrip1.SetSpring(this.lblEditStatus, false);
            this.lblEditStatus.Text = "Modified";
            this.lblEditStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lblEditStatus.TextWrap = true;
            this.lblEditStatus.Visibility = ElementVisibility.Visible;
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(558, 30);
            this.radCommandBar1.TabIndex = 27;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new CommandBarStripElement[] {
            this.commandBarStripElement1});
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "Process Type Maintenance";
            this.commandBarStripElement1.Items.AddRange(new RadCommandBarBaseItem[] {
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
            this.cmdEdit.Image = Resources.Edit16x16;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEdit.Visibility = ElementVisibility.Visible;
            this.cmdEdit.Click += new System.EventHandler(this.CmdEditClick);
            // 
            // cmdSave
            // 
            this.cmdSave.AccessibleDescription = "Save";
            this.cmdSave.AccessibleName = "Save";
            this.cmdSave.DisplayName = "Save";
            this.cmdSave.DrawText = true;
            this.cmdSave.Image = Resources.saveHS;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "Save";
            this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSave.ToolTipText = "Ctrl-s";
            this.cmdSave.Visibility = ElementVisibility.Visible;
            this.cmdSave.Click += new System.EventHandler(this.CmdSaveClick);
            // 
            // cmdSaveAndClose
            // 
            this.cmdSaveAndClose.AccessibleDescription = "Save and Close";
            this.cmdSaveAndClose.AccessibleName = "Save and Close";
            this.cmdSaveAndClose.DisplayName = "Save and Close";
            this.cmdSaveAndClose.DrawText = true;
            this.cmdSaveAndClose.Image = Resources.saveHS;
            this.cmdSaveAndClose.Name = "cmdSaveAndClose";
            this.cmdSaveAndClose.Text = "Save and Close";
            this.cmdSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSaveAndClose.ToolTipText = "Ctrl-s";
            this.cmdSaveAndClose.Visibility = ElementVisibility.Visible;
            this.cmdSaveAndClose.Click += new System.EventHandler(this.CmdSaveAndCloseClick);
            // 
            // cmdClose
            // 
            this.cmdClose.AccessibleDescription = "Close";
            this.cmdClose.AccessibleName = "Close";
            this.cmdClose.DisplayName = "Close Form";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.ToolTipText = "Ctrl-q";
            this.cmdClose.Visibility = ElementVisibility.Visible;
            this.cmdClose.Click += new System.EventHandler(this.CmdCloseClick);
            // 
            // FrmMaintStateDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 203);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radGroupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmMaintStateDetail";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "State Maintenance";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMaintStateDetailFormClosing);
            this.Load += new System.EventHandler(this.FrmMaintStateDetailLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStateAbbreviation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
