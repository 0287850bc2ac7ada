namespace MelviDex.Scanning
{
    partial class FrmScanAttachment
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
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdBatchScan = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.gbAdvanceSettings = new Telerik.WinControls.UI.RadGroupBox();
            this.ddlQuality = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.lblDevices = new Telerik.WinControls.UI.RadLabel();
            this.ddlDevices = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.btnScanImport = new Telerik.WinControls.UI.RadButton();
            this.btnAdvanceSettings = new Telerik.WinControls.UI.RadButton();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.txtNotes = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtTitle = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.ddlPersonToServe = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.ddlDocumentTypes = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvanceSettings)).BeginInit();
            this.gbAdvanceSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScanImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdvanceSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPersonToServe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDocumentTypes)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(580, 40);
            this.radCommandBar1.TabIndex = 0;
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
            this.commandBarStripElement1.DisplayName = "File Batch Menu";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdBatchScan,
            this.cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdBatchScan
            // 
            this.cmdBatchScan.AccessibleDescription = "Batch Scan";
            this.cmdBatchScan.AccessibleName = "Batch Scan";
            this.cmdBatchScan.DisplayName = "Batch Scan";
            this.cmdBatchScan.DrawText = true;
            this.cmdBatchScan.Image = global::MelviDex.Properties.Resources.scanner;
            this.cmdBatchScan.Name = "cmdBatchScan";
            this.cmdBatchScan.Text = "Batch Scan";
            this.cmdBatchScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdBatchScan.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdBatchScan.Click += new System.EventHandler(this.cmdBatchScan_Click);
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
            // gbAdvanceSettings
            // 
            this.gbAdvanceSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbAdvanceSettings.Controls.Add(this.ddlQuality);
            this.gbAdvanceSettings.Controls.Add(this.radLabel1);
            this.gbAdvanceSettings.Controls.Add(this.lblDevices);
            this.gbAdvanceSettings.Controls.Add(this.ddlDevices);
            this.gbAdvanceSettings.HeaderText = "Advance Scan Properties";
            this.gbAdvanceSettings.Location = new System.Drawing.Point(12, 346);
            this.gbAdvanceSettings.Name = "gbAdvanceSettings";
            // 
            // 
            // 
            this.gbAdvanceSettings.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.gbAdvanceSettings.Size = new System.Drawing.Size(560, 135);
            this.gbAdvanceSettings.TabIndex = 8;
            this.gbAdvanceSettings.Text = "Advance Scan Properties";
            this.gbAdvanceSettings.ThemeName = "Windows7";
            // 
            // ddlQuality
            // 
            this.ddlQuality.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlQuality.LimitToText = false;
            this.ddlQuality.Location = new System.Drawing.Point(5, 90);
            this.ddlQuality.Name = "ddlQuality";
            this.ddlQuality.Size = new System.Drawing.Size(454, 20);
            this.ddlQuality.TabIndex = 1;
            this.ddlQuality.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel1.Location = new System.Drawing.Point(5, 67);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(46, 16);
            this.radLabel1.TabIndex = 6;
            this.radLabel1.Text = "Quality:";
            // 
            // lblDevices
            // 
            this.lblDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDevices.Location = new System.Drawing.Point(5, 21);
            this.lblDevices.Name = "lblDevices";
            this.lblDevices.Size = new System.Drawing.Size(51, 16);
            this.lblDevices.TabIndex = 4;
            this.lblDevices.Text = "Devices:";
            // 
            // ddlDevices
            // 
            this.ddlDevices.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlDevices.LimitToText = false;
            this.ddlDevices.Location = new System.Drawing.Point(5, 40);
            this.ddlDevices.Name = "ddlDevices";
            this.ddlDevices.Size = new System.Drawing.Size(454, 20);
            this.ddlDevices.TabIndex = 0;
            this.ddlDevices.ThemeName = "Windows7";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "PDF Files|*.pdf|All Files|*.*";
            this.openFileDialog1.Multiselect = true;
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel2.Location = new System.Drawing.Point(17, 43);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(92, 16);
            this.radLabel2.TabIndex = 9;
            this.radLabel2.Text = "Document Type:";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel3.Location = new System.Drawing.Point(17, 93);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(98, 16);
            this.radLabel3.TabIndex = 11;
            this.radLabel3.Text = "Person To Serve:";
            // 
            // btnScanImport
            // 
            this.btnScanImport.Image = global::MelviDex.Properties.Resources.scanner;
            this.btnScanImport.Location = new System.Drawing.Point(462, 65);
            this.btnScanImport.Name = "btnScanImport";
            this.btnScanImport.Size = new System.Drawing.Size(110, 55);
            this.btnScanImport.TabIndex = 4;
            this.btnScanImport.Text = "Begin Scan";
            this.btnScanImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnScanImport.ThemeName = "Windows7";
            this.btnScanImport.Click += new System.EventHandler(this.BtnScanImportClick);
            // 
            // btnAdvanceSettings
            // 
            this.btnAdvanceSettings.Location = new System.Drawing.Point(462, 310);
            this.btnAdvanceSettings.Name = "btnAdvanceSettings";
            this.btnAdvanceSettings.Size = new System.Drawing.Size(110, 24);
            this.btnAdvanceSettings.TabIndex = 5;
            this.btnAdvanceSettings.Text = "Setup Scanner >>";
            this.btnAdvanceSettings.ThemeName = "Windows7";
            this.btnAdvanceSettings.Click += new System.EventHandler(this.btnAdvance_Click);
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(17, 148);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(32, 16);
            this.radLabel4.TabIndex = 12;
            this.radLabel4.Text = "Title:";
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel5.Location = new System.Drawing.Point(20, 196);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(40, 16);
            this.radLabel5.TabIndex = 15;
            this.radLabel5.Text = "Notes:";
            // 
            // txtNotes
            // 
            this.txtNotes.AutoScroll = true;
            this.txtNotes.AutoSize = false;
            this.txtNotes.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.String;
            this.txtNotes.Location = new System.Drawing.Point(20, 218);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            // 
            // 
            // 
            this.txtNotes.RootElement.UseDefaultDisabledPaint = false;
            this.txtNotes.Size = new System.Drawing.Size(413, 108);
            this.txtNotes.TabIndex = 3;
            this.txtNotes.ThemeName = "Windows7";
            // 
            // txtTitle
            // 
            this.txtTitle.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.String;
            this.txtTitle.Location = new System.Drawing.Point(20, 170);
            this.txtTitle.MaxLength = 150;
            this.txtTitle.Name = "txtTitle";
            // 
            // 
            // 
            this.txtTitle.RootElement.UseDefaultDisabledPaint = false;
            this.txtTitle.Size = new System.Drawing.Size(413, 20);
            this.txtTitle.TabIndex = 2;
            this.txtTitle.ThemeName = "Windows7";
            // 
            // ddlPersonToServe
            // 
            this.ddlPersonToServe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlPersonToServe.LimitToText = false;
            this.ddlPersonToServe.Location = new System.Drawing.Point(20, 115);
            this.ddlPersonToServe.Name = "ddlPersonToServe";
            this.ddlPersonToServe.Size = new System.Drawing.Size(413, 22);
            this.ddlPersonToServe.TabIndex = 1;
            this.ddlPersonToServe.ThemeName = "Windows7";
            // 
            // ddlDocumentTypes
            // 
            this.ddlDocumentTypes.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlDocumentTypes.LimitToText = false;
            this.ddlDocumentTypes.Location = new System.Drawing.Point(17, 65);
            this.ddlDocumentTypes.Name = "ddlDocumentTypes";
            this.ddlDocumentTypes.Size = new System.Drawing.Size(416, 22);
            this.ddlDocumentTypes.TabIndex = 0;
            this.ddlDocumentTypes.ThemeName = "Windows7";
            // 
            // FrmScanAttachment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 493);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.btnAdvanceSettings);
            this.Controls.Add(this.ddlPersonToServe);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.ddlDocumentTypes);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.btnScanImport);
            this.Controls.Add(this.gbAdvanceSettings);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmScanAttachment";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scan Attachment";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmScanAttachmentLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvanceSettings)).EndInit();
            this.gbAdvanceSettings.ResumeLayout(false);
            this.gbAdvanceSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScanImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdvanceSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPersonToServe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDocumentTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private Telerik.WinControls.UI.RadGroupBox gbAdvanceSettings;
        private Telerik.WinControls.UI.RadButton btnScanImport;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlQuality;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel lblDevices;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlDevices;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlDocumentTypes;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlPersonToServe;
        private Telerik.WinControls.UI.RadButton btnAdvanceSettings;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtTitle;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtNotes;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.CommandBarButton cmdBatchScan;
    }
}
