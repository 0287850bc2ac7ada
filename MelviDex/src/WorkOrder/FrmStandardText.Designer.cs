namespace MelviDex.WorkOrder
{
    partial class FrmStandardText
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
            this.cmdSaveAndReturn = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.lbCommonPhrases = new Telerik.WinControls.UI.RadListControl();
            this.btnInsert = new Telerik.WinControls.UI.RadButton();
            this.picEdited = new System.Windows.Forms.PictureBox();
            this.txtNotes = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbCommonPhrases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInsert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.AccessibleDescription = "Common Text Menu";
            this.radCommandBar1.AccessibleName = "Common Text Menu";
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(694, 30);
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
            this.commandBarStripElement1.DisplayName = "Common Text Phrases";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdSaveAndReturn,
            this.cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdSaveAndReturn
            // 
            this.cmdSaveAndReturn.AccessibleDescription = "Save and Return";
            this.cmdSaveAndReturn.AccessibleName = "Save and Return";
            this.cmdSaveAndReturn.DisplayName = "Save & Return";
            this.cmdSaveAndReturn.DrawText = true;
            this.cmdSaveAndReturn.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSaveAndReturn.Name = "cmdSaveAndReturn";
            this.cmdSaveAndReturn.Text = "Save and Return";
            this.cmdSaveAndReturn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSaveAndReturn.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdSaveAndReturn.Click += new System.EventHandler(this.CmdSaveAndReturnClick);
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
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 48);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(39, 16);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "Notes:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(13, 223);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(100, 16);
            this.radLabel2.TabIndex = 3;
            this.radLabel2.Text = "Common Phrases:";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // lbCommonPhrases
            // 
            this.lbCommonPhrases.AutoScroll = true;
            this.lbCommonPhrases.Location = new System.Drawing.Point(13, 246);
            this.lbCommonPhrases.Name = "lbCommonPhrases";
            this.lbCommonPhrases.Size = new System.Drawing.Size(669, 187);
            this.lbCommonPhrases.TabIndex = 4;
            this.lbCommonPhrases.Text = "radListControl1";
            this.lbCommonPhrases.ThemeName = "Windows7";
            this.lbCommonPhrases.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LbCommonPhrasesMouseDoubleClick);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(552, 440);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(130, 24);
            this.btnInsert.TabIndex = 5;
            this.btnInsert.Text = "Add Phrase to Notes";
            this.btnInsert.ThemeName = "Windows7";
            this.btnInsert.Click += new System.EventHandler(this.BtnInsertClick);
            // 
            // picEdited
            // 
            this.picEdited.Image = global::MelviDex.Properties.Resources.WarningHS;
            this.picEdited.Location = new System.Drawing.Point(666, 48);
            this.picEdited.Name = "picEdited";
            this.picEdited.Size = new System.Drawing.Size(16, 16);
            this.picEdited.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picEdited.TabIndex = 6;
            this.picEdited.TabStop = false;
            this.picEdited.Visible = false;
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            this.txtNotes.AutoSize = false;
            this.txtNotes.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtNotes.Location = new System.Drawing.Point(13, 71);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.RootElement.UseDefaultDisabledPaint = false;
            this.txtNotes.VerticalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            this.txtNotes.Size = new System.Drawing.Size(669, 146);
            this.txtNotes.TabIndex = 2;
            this.txtNotes.ThemeName = "Windows7";
            this.txtNotes.TextChanged += new System.EventHandler(this.TxtNotesTextChanged);
            // 
            // FrmStandardText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 476);
            this.Controls.Add(this.picEdited);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.lbCommonPhrases);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radCommandBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmStandardText";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Common Text Phrases";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStandardTextFormClosing);
            this.Load += new System.EventHandler(this.FrmStandardTextLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbCommonPhrases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInsert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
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
        private Telerik.WinControls.UI.CommandBarButton cmdSaveAndReturn;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtNotes;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadListControl lbCommonPhrases;
        private Telerik.WinControls.UI.RadButton btnInsert;
        private System.Windows.Forms.PictureBox picEdited;
    }
}
