using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using MelviDex.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace MelviDex.Scanning
{
    public partial class FrmScanStandingOrder
    {
        private IContainer components;
        private Windows7Theme windows7Theme1;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdCloseForm;
        private RadGroupBox gbAdvanceSettings;
        private RadButton btnScanImport;
        private MbguiDropDownList ddlQuality;
        private RadLabel radLabel1;
        private RadLabel lblDevices;
        private MbguiDropDownList ddlDevices;
        private OpenFileDialog openFileDialog1;
        private RadLabel radLabel2;
        private MbguiDropDownList ddlCourts;
        private RadButton btnAdvanceSettings;
        private RadLabel radLabel4;
        private MbguiTextBox txtTitle;
        private MbguiDropDownList ddlStates;
        private RadLabel radLabel3;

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
            windows7Theme1 = new Windows7Theme();
            radCommandBar1 = new RadCommandBar();
            commandBarRowElement1 = new CommandBarRowElement();
            commandBarStripElement1 = new CommandBarStripElement();
            cmdCloseForm = new CommandBarButton();
            gbAdvanceSettings = new RadGroupBox();
            ddlQuality = new MbguiDropDownList();
            radLabel1 = new RadLabel();
            lblDevices = new RadLabel();
            ddlDevices = new MbguiDropDownList();
            openFileDialog1 = new OpenFileDialog();
            radLabel2 = new RadLabel();
            btnScanImport = new RadButton();
            btnAdvanceSettings = new RadButton();
            radLabel4 = new RadLabel();
            txtTitle = new MbguiTextBox();
            ddlCourts = new MbguiDropDownList();
            ddlStates = new MbguiDropDownList();
            radLabel3 = new RadLabel();
            ((ISupportInitialize)radCommandBar1).BeginInit();
            ((ISupportInitialize)gbAdvanceSettings).BeginInit();
            gbAdvanceSettings.SuspendLayout();
            ((ISupportInitialize)ddlQuality).BeginInit();
            ((ISupportInitialize)radLabel1).BeginInit();
            ((ISupportInitialize)lblDevices).BeginInit();
            ((ISupportInitialize)ddlDevices).BeginInit();
            ((ISupportInitialize)radLabel2).BeginInit();
            ((ISupportInitialize)btnScanImport).BeginInit();
            ((ISupportInitialize)btnAdvanceSettings).BeginInit();
            ((ISupportInitialize)radLabel4).BeginInit();
            ((ISupportInitialize)txtTitle).BeginInit();
            ((ISupportInitialize)ddlCourts).BeginInit();
            ((ISupportInitialize)ddlStates).BeginInit();
            ((ISupportInitialize)radLabel3).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // radCommandBar1
            // 
            radCommandBar1.Dock = DockStyle.Top;
            radCommandBar1.Location = new Point(0, 0);
            radCommandBar1.Name = "radCommandBar1";
            radCommandBar1.Rows.AddRange(new[] { commandBarRowElement1 });
            radCommandBar1.Size = new Size(580, 30);
            radCommandBar1.TabIndex = 0;
            radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            commandBarRowElement1.DisplayName = null;
            commandBarRowElement1.MinSize = new Size(25, 25);
            commandBarRowElement1.Strips.AddRange(new[] { commandBarStripElement1 });
            // 
            // commandBarStripElement1
            // 
            commandBarStripElement1.DisplayName = "File Batch Menu";
            commandBarStripElement1.Items.AddRange(new RadCommandBarBaseItem[] { cmdCloseForm });
            commandBarStripElement1.Name = "commandBarStripElement1";
            commandBarStripElement1.Text = "";
            // 
            // cmdCloseForm
            // 
            cmdCloseForm.DisplayName = "Close Form";
            cmdCloseForm.DrawText = true;
            cmdCloseForm.Image = Resources.GoToPrevious;
            cmdCloseForm.Name = "cmdCloseForm";
            cmdCloseForm.Text = "Close Form";
            cmdCloseForm.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdCloseForm.Click += CmdCloseFormClick;
            // 
            // gbAdvanceSettings
            // 
            gbAdvanceSettings.AccessibleRole = AccessibleRole.Grouping;
            gbAdvanceSettings.Controls.Add(ddlQuality);
            gbAdvanceSettings.Controls.Add(radLabel1);
            gbAdvanceSettings.Controls.Add(lblDevices);
            gbAdvanceSettings.Controls.Add(ddlDevices);
            gbAdvanceSettings.HeaderText = "Advance Scan Properties";
            gbAdvanceSettings.Location = new Point(12, 252);
            gbAdvanceSettings.Name = "gbAdvanceSettings";
            gbAdvanceSettings.Size = new Size(560, 135);
            gbAdvanceSettings.TabIndex = 1;
            gbAdvanceSettings.Text = "Advance Scan Properties";
            gbAdvanceSettings.ThemeName = "Windows7";
            // 
            // ddlQuality
            // 
            ddlQuality.DropDownStyle = RadDropDownStyle.DropDownList;
            ddlQuality.LimitToText = false;
            ddlQuality.Location = new Point(5, 90);
            ddlQuality.Name = "ddlQuality";
            ddlQuality.Size = new Size(454, 20);
            ddlQuality.TabIndex = 1;
            ddlQuality.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            radLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            radLabel1.Location = new Point(5, 67);
            radLabel1.Name = "radLabel1";
            radLabel1.Size = new Size(47, 16);
            radLabel1.TabIndex = 6;
            radLabel1.Text = "Quality:";
            // 
            // lblDevices
            // 
            lblDevices.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            lblDevices.Location = new Point(5, 21);
            lblDevices.Name = "lblDevices";
            lblDevices.Size = new Size(51, 16);
            lblDevices.TabIndex = 4;
            lblDevices.Text = "Devices:";
            // 
            // ddlDevices
            // 
            ddlDevices.DropDownStyle = RadDropDownStyle.DropDownList;
            ddlDevices.LimitToText = false;
            ddlDevices.Location = new Point(5, 40);
            ddlDevices.Name = "ddlDevices";
            ddlDevices.Size = new Size(454, 20);
            ddlDevices.TabIndex = 0;
            ddlDevices.ThemeName = "Windows7";
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            openFileDialog1.Filter = "PDF Files|*.pdf|All Files|*.*";
            openFileDialog1.Multiselect = true;
            // 
            // radLabel2
            // 
            radLabel2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            radLabel2.Location = new Point(17, 142);
            radLabel2.Name = "radLabel2";
            radLabel2.Size = new Size(38, 16);
            radLabel2.TabIndex = 6;
            radLabel2.Text = "Court:";
            // 
            // btnScanImport
            // 
            btnScanImport.Image = Resources.scanner;
            btnScanImport.Location = new Point(462, 65);
            btnScanImport.Name = "btnScanImport";
            btnScanImport.Size = new Size(110, 55);
            btnScanImport.TabIndex = 2;
            btnScanImport.Text = "Begin Scan";
            btnScanImport.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnScanImport.ThemeName = "Windows7";
            btnScanImport.Click += BtnScanImportClick;
            // 
            // btnAdvanceSettings
            // 
            btnAdvanceSettings.Location = new Point(458, 222);
            btnAdvanceSettings.Name = "btnAdvanceSettings";
            btnAdvanceSettings.Size = new Size(110, 24);
            btnAdvanceSettings.TabIndex = 3;
            btnAdvanceSettings.Text = "Setup Scanner >>";
            btnAdvanceSettings.ThemeName = "Windows7";
            btnAdvanceSettings.Click += btnAdvance_Click;
            // 
            // radLabel4
            // 
            radLabel4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            radLabel4.Location = new Point(17, 39);
            radLabel4.Name = "radLabel4";
            radLabel4.Size = new Size(32, 16);
            radLabel4.TabIndex = 5;
            radLabel4.Text = "Title:";
            // 
            // txtTitle
            // 
            txtTitle.Format = MbguiTextBox.FormatTypes.None;
            txtTitle.Location = new Point(17, 61);
            txtTitle.MaxLength = 150;
            txtTitle.Name = "txtTitle";
            txtTitle.RootElement.UseDefaultDisabledPaint = false;
            txtTitle.Size = new Size(413, 20);
            txtTitle.TabIndex = 0;
            txtTitle.ThemeName = "Windows7";
            // 
            // ddlCourts
            // 
            ddlCourts.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddlCourts.LimitToText = false;
            ddlCourts.Location = new Point(17, 164);
            ddlCourts.Name = "ddlCourts";
            ddlCourts.Size = new Size(551, 20);
            ddlCourts.TabIndex = 1;
            ddlCourts.ThemeName = "Windows7";
            // 
            // ddlStates
            // 
            ddlStates.AllowShowFocusCues = true;
            ddlStates.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ddlStates.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddlStates.LimitToText = false;
            ddlStates.Location = new Point(17, 110);
            ddlStates.Name = "ddlStates";
            ddlStates.Size = new Size(413, 20);
            ddlStates.TabIndex = 14;
            ddlStates.ThemeName = "Windows7";
            ddlStates.SelectedIndexChanged += ddlStates_SelectedIndexChanged;
            // 
            // radLabel3
            // 
            radLabel3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            radLabel3.Location = new Point(17, 94);
            radLabel3.Name = "radLabel3";
            radLabel3.Size = new Size(37, 16);
            radLabel3.TabIndex = 15;
            radLabel3.Text = "State:";
            radLabel3.ThemeName = "Windows7";
            // 
            // FrmScanStandingOrder
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(580, 404);
            Controls.Add(ddlStates);
            Controls.Add(radLabel3);
            Controls.Add(txtTitle);
            Controls.Add(radLabel4);
            Controls.Add(btnAdvanceSettings);
            Controls.Add(ddlCourts);
            Controls.Add(radLabel2);
            Controls.Add(btnScanImport);
            Controls.Add(gbAdvanceSettings);
            Controls.Add(radCommandBar1);
            Name = "FrmScanStandingOrder";
            RootElement.ApplyShapeToControl = true;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Scan Standing Order";
            ThemeName = "Windows7";
            Load += FrmScanStandingOrderLoad;
            ((ISupportInitialize)radCommandBar1).EndInit();
            ((ISupportInitialize)gbAdvanceSettings).EndInit();
            gbAdvanceSettings.ResumeLayout(false);
            gbAdvanceSettings.PerformLayout();
            ((ISupportInitialize)ddlQuality).EndInit();
            ((ISupportInitialize)radLabel1).EndInit();
            ((ISupportInitialize)lblDevices).EndInit();
            ((ISupportInitialize)ddlDevices).EndInit();
            ((ISupportInitialize)radLabel2).EndInit();
            ((ISupportInitialize)btnScanImport).EndInit();
            ((ISupportInitialize)btnAdvanceSettings).EndInit();
            ((ISupportInitialize)radLabel4).EndInit();
            ((ISupportInitialize)txtTitle).EndInit();
            ((ISupportInitialize)ddlCourts).EndInit();
            ((ISupportInitialize)ddlStates).EndInit();
            ((ISupportInitialize)radLabel3).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
