namespace MelviDex.Scanning
{
    partial class FrmFileAttachment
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
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.btnSelectFile = new Telerik.WinControls.UI.RadButton();
            this.lblFolderSelect = new Telerik.WinControls.UI.RadLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ddlPersonToServe = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.ddlDocumentTypes = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.txtFilename = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.btnFileImport = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtTitle = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.txtNotes = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPersonToServe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDocumentTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFileImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(576, 30);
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
            this.cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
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
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(437, 168);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(130, 24);
            this.btnSelectFile.TabIndex = 3;
            this.btnSelectFile.Text = "&Select File";
            this.btnSelectFile.ThemeName = "Windows7";
            this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFolderClick);
            // 
            // lblFolderSelect
            // 
            this.lblFolderSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFolderSelect.Location = new System.Drawing.Point(12, 142);
            this.lblFolderSelect.Name = "lblFolderSelect";
            this.lblFolderSelect.Size = new System.Drawing.Size(78, 16);
            this.lblFolderSelect.TabIndex = 3;
            this.lblFolderSelect.Text = "File to import:";
            this.lblFolderSelect.ThemeName = "Windows7";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "PDF Files|*.pdf|Word Documents (doc, docx)|*.doc;*.docx|Image Files (jpg, tif, bmp)|*.jpg;*.tif;*.bmp|All Files|*.*";
            // 
            // ddlPersonToServe
            // 
            this.ddlPersonToServe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlPersonToServe.Location = new System.Drawing.Point(12, 115);
            this.ddlPersonToServe.Name = "ddlPersonToServe";
            this.ddlPersonToServe.Size = new System.Drawing.Size(317, 22);
            this.ddlPersonToServe.TabIndex = 1;
            this.ddlPersonToServe.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel3.Location = new System.Drawing.Point(12, 94);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(98, 16);
            this.radLabel3.TabIndex = 15;
            this.radLabel3.Text = "Person To Serve:";
            // 
            // ddlDocumentTypes
            // 
            this.ddlDocumentTypes.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlDocumentTypes.Location = new System.Drawing.Point(12, 67);
            this.ddlDocumentTypes.Name = "ddlDocumentTypes";
            this.ddlDocumentTypes.Size = new System.Drawing.Size(317, 22);
            this.ddlDocumentTypes.TabIndex = 0;
            this.ddlDocumentTypes.ThemeName = "Windows7";
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel2.Location = new System.Drawing.Point(12, 46);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(92, 16);
            this.radLabel2.TabIndex = 14;
            this.radLabel2.Text = "Document Type:";
            // 
            // txtFilename
            // 
            this.txtFilename.AutoSize = false;
            this.txtFilename.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtFilename.Location = new System.Drawing.Point(12, 163);
            this.txtFilename.Multiline = true;
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.IsReadOnly = true;
            this.txtFilename.RootElement.UseDefaultDisabledPaint = false;
            this.txtFilename.Size = new System.Drawing.Size(419, 47);
            this.txtFilename.TabIndex = 2;
            this.txtFilename.ThemeName = "Windows7";
            // 
            // btnFileImport
            // 
            this.btnFileImport.Image = global::MelviDex.Properties.Resources.Folder_stuffed;
            this.btnFileImport.Location = new System.Drawing.Point(437, 408);
            this.btnFileImport.Name = "btnFileImport";
            this.btnFileImport.Size = new System.Drawing.Size(130, 46);
            this.btnFileImport.TabIndex = 6;
            this.btnFileImport.Text = "Begin Import";
            this.btnFileImport.ThemeName = "Windows7";
            this.btnFileImport.Click += new System.EventHandler(this.BtnFileImportClick);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel1.Location = new System.Drawing.Point(12, 215);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(32, 16);
            this.radLabel1.TabIndex = 17;
            this.radLabel1.Text = "Title:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // txtTitle
            // 
            this.txtTitle.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtTitle.Location = new System.Drawing.Point(12, 236);
            this.txtTitle.MaxLength = 150;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.RootElement.UseDefaultDisabledPaint = false;
            this.txtTitle.Size = new System.Drawing.Size(418, 20);
            this.txtTitle.TabIndex = 4;
            this.txtTitle.ThemeName = "Windows7";
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(13, 261);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(69, 16);
            this.radLabel4.TabIndex = 19;
            this.radLabel4.Text = "Description:";
            this.radLabel4.ThemeName = "Windows7";
            // 
            // txtNotes
            // 
            this.txtNotes.AutoScroll = true;
            this.txtNotes.AutoSize = false;
            this.txtNotes.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtNotes.Location = new System.Drawing.Point(12, 282);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.RootElement.UseDefaultDisabledPaint = false;
            this.txtNotes.Size = new System.Drawing.Size(418, 120);
            this.txtNotes.TabIndex = 5;
            this.txtNotes.ThemeName = "Windows7";
            // 
            // FrmFileAttachment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 466);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.ddlDocumentTypes);
            this.Controls.Add(this.txtFilename);
            this.Controls.Add(this.ddlPersonToServe);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.btnFileImport);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.lblFolderSelect);
            this.Name = "FrmFileAttachment";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Attachment";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmFileBatchLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPersonToServe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDocumentTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFileImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).EndInit();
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
        private Telerik.WinControls.UI.RadButton btnSelectFile;
        private Telerik.WinControls.UI.RadLabel lblFolderSelect;
        private Telerik.WinControls.UI.RadButton btnFileImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlPersonToServe;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlDocumentTypes;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtFilename;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtTitle;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtNotes;
    }
}
