namespace MelviDex.Scanning {
    partial class FrmFileBatch {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileBatch));
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdFileBatch = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.txtSelectedFolder = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.btnSelectFolder = new Telerik.WinControls.UI.RadButton();
            this.lblFolderSelect = new Telerik.WinControls.UI.RadLabel();
            this.txtResults = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cbScanEachPage = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.txtArchiveFolder = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.btnSelectMoveToFolder = new Telerik.WinControls.UI.RadButton();
            this.radTextBox2 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanEachPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArchiveFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectMoveToFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(624, 30);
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
            this.cmdFileBatch,
            this.cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdFileBatch
            // 
            this.cmdFileBatch.AccessibleDescription = "File Batch";
            this.cmdFileBatch.AccessibleName = "File Batch";
            this.cmdFileBatch.DisplayName = "File Batch";
            this.cmdFileBatch.DrawText = true;
            this.cmdFileBatch.Image = global::MelviDex.Properties.Resources.Book_StackOfReportsHS;
            this.cmdFileBatch.Name = "cmdFileBatch";
            this.cmdFileBatch.Text = "File Batch";
            this.cmdFileBatch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdFileBatch.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdFileBatch.Click += new System.EventHandler(this.CmdFileBatchClick);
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
            // txtSelectedFolder
            // 
            this.txtSelectedFolder.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtSelectedFolder.Location = new System.Drawing.Point(22, 160);
            this.txtSelectedFolder.Name = "txtSelectedFolder";
            this.txtSelectedFolder.IsReadOnly = true;
            this.txtSelectedFolder.RootElement.UseDefaultDisabledPaint = false;
            this.txtSelectedFolder.Size = new System.Drawing.Size(418, 20);
            this.txtSelectedFolder.TabIndex = 1;
            this.txtSelectedFolder.ThemeName = "Windows7";
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(456, 157);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(130, 24);
            this.btnSelectFolder.TabIndex = 2;
            this.btnSelectFolder.Text = "&Select Folder";
            this.btnSelectFolder.ThemeName = "Windows7";
            this.btnSelectFolder.Click += new System.EventHandler(this.BtnSelectFolderClick);
            // 
            // lblFolderSelect
            // 
            this.lblFolderSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblFolderSelect.Location = new System.Drawing.Point(22, 141);
            this.lblFolderSelect.Name = "lblFolderSelect";
            this.lblFolderSelect.Size = new System.Drawing.Size(134, 16);
            this.lblFolderSelect.TabIndex = 3;
            this.lblFolderSelect.Text = "Select a folder to import:";
            this.lblFolderSelect.ThemeName = "Windows7";
            // 
            // txtResults
            // 
            this.txtResults.AutoSize = false;
            this.txtResults.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtResults.Location = new System.Drawing.Point(22, 292);
            this.txtResults.Multiline = true;
            this.txtResults.Name = "txtResults";
            this.txtResults.IsReadOnly = true;
            this.txtResults.RootElement.UseDefaultDisabledPaint = false;
            this.txtResults.VerticalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            this.txtResults.Size = new System.Drawing.Size(564, 96);
            this.txtResults.TabIndex = 4;
            this.txtResults.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.radLabel1.Location = new System.Drawing.Point(22, 270);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(134, 16);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "Results from last import:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // cbScanEachPage
            // 
            this.cbScanEachPage.Location = new System.Drawing.Point(22, 110);
            this.cbScanEachPage.Name = "cbScanEachPage";
            this.cbScanEachPage.Size = new System.Drawing.Size(446, 14);
            this.cbScanEachPage.TabIndex = 6;
            this.cbScanEachPage.Text = "Each page contains its own barcode.  Pages should be split into separate document" +
    "s.";
            this.cbScanEachPage.ThemeName = "Windows7";
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.radLabel2.Location = new System.Drawing.Point(22, 186);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(317, 16);
            this.radLabel2.TabIndex = 7;
            this.radLabel2.Text = "Select a folder to archive the attachments to after scanning:";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // txtArchiveFolder
            // 
            this.txtArchiveFolder.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtArchiveFolder.Location = new System.Drawing.Point(22, 208);
            this.txtArchiveFolder.Name = "txtArchiveFolder";
            this.txtArchiveFolder.IsReadOnly = true;
            this.txtArchiveFolder.RootElement.UseDefaultDisabledPaint = false;
            this.txtArchiveFolder.Size = new System.Drawing.Size(418, 20);
            this.txtArchiveFolder.TabIndex = 8;
            this.txtArchiveFolder.ThemeName = "Windows7";
            // 
            // btnSelectMoveToFolder
            // 
            this.btnSelectMoveToFolder.Location = new System.Drawing.Point(456, 204);
            this.btnSelectMoveToFolder.Name = "btnSelectMoveToFolder";
            this.btnSelectMoveToFolder.Size = new System.Drawing.Size(130, 24);
            this.btnSelectMoveToFolder.TabIndex = 9;
            this.btnSelectMoveToFolder.Tag = "Archive";
            this.btnSelectMoveToFolder.Text = "&Select Folder";
            this.btnSelectMoveToFolder.ThemeName = "Windows7";
            this.btnSelectMoveToFolder.Click += new System.EventHandler(this.BtnSelectFolderClick);
            // 
            // radTextBox2
            // 
            this.radTextBox2.AutoSize = false;
            this.radTextBox2.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.radTextBox2.Location = new System.Drawing.Point(13, 37);
            this.radTextBox2.Multiline = true;
            this.radTextBox2.Name = "radTextBox2";
            this.radTextBox2.IsReadOnly = true;
            this.radTextBox2.RootElement.UseDefaultDisabledPaint = false;
            this.radTextBox2.Size = new System.Drawing.Size(573, 67);
            this.radTextBox2.TabIndex = 10;
            this.radTextBox2.TabStop = false;
            this.radTextBox2.Text = resources.GetString("radTextBox2.Text");
            // 
            // FrmFileBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 432);
            this.Controls.Add(this.radTextBox2);
            this.Controls.Add(this.btnSelectMoveToFolder);
            this.Controls.Add(this.txtArchiveFolder);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.cbScanEachPage);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.txtResults);
            this.Controls.Add(this.lblFolderSelect);
            this.Controls.Add(this.btnSelectFolder);
            this.Controls.Add(this.txtSelectedFolder);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmFileBatch";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch File Import";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmFileBatchLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanEachPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArchiveFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectMoveToFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdFileBatch;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtSelectedFolder;
        private Telerik.WinControls.UI.RadButton btnSelectFolder;
        private Telerik.WinControls.UI.RadLabel lblFolderSelect;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtResults;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox cbScanEachPage;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtArchiveFolder;
        private Telerik.WinControls.UI.RadButton btnSelectMoveToFolder;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox radTextBox2;
    }
}
