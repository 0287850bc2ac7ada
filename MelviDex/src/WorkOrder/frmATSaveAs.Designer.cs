namespace MelviDex.WorkOrder
{
    partial class frmATSaveAs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbOriginal;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbPDFOnly;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbPDFTimeStamp;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnSaveAs;
        private Telerik.WinControls.UI.RadLabel radLabel1;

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
            this.rbOriginal = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbPDFOnly = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbPDFTimeStamp = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnSaveAs = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.rbOriginal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPDFOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPDFTimeStamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rbOriginal
            // 
            this.rbOriginal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbOriginal.Location = new System.Drawing.Point(40, 66);
            this.rbOriginal.Name = "rbOriginal";
            this.rbOriginal.Size = new System.Drawing.Size(168, 16);
            this.rbOriginal.TabIndex = 0;
            this.rbOriginal.Text = "Save Image - Original Format";
            this.rbOriginal.ThemeName = "Windows7";
            this.rbOriginal.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbOriginal.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbOriginal_ToggleStateChanged);
            // 
            // rbPDFOnly
            // 
            this.rbPDFOnly.Location = new System.Drawing.Point(40, 89);
            this.rbPDFOnly.Name = "rbPDFOnly";
            this.rbPDFOnly.Size = new System.Drawing.Size(136, 16);
            this.rbPDFOnly.TabIndex = 1;
            this.rbPDFOnly.TabStop = false;
            this.rbPDFOnly.Text = "Save Image to PDF file";
            this.rbPDFOnly.ThemeName = "Windows7";
            this.rbPDFOnly.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbPDFOnly_ToggleStateChanged);
            // 
            // rbPDFTimeStamp
            // 
            this.rbPDFTimeStamp.Location = new System.Drawing.Point(40, 112);
            this.rbPDFTimeStamp.Name = "rbPDFTimeStamp";
            this.rbPDFTimeStamp.Size = new System.Drawing.Size(201, 16);
            this.rbPDFTimeStamp.TabIndex = 2;
            this.rbPDFTimeStamp.TabStop = false;
            this.rbPDFTimeStamp.Text = "Save Image to PDF with Timestamp";
            this.rbPDFTimeStamp.ThemeName = "Windows7";
            this.rbPDFTimeStamp.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbPDFTimeStamp_ToggleStateChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnCancel.Location = new System.Drawing.Point(26, 153);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.ThemeName = "Windows7";
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSaveAs.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnSaveAs.Location = new System.Drawing.Point(163, 153);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(110, 24);
            this.btnSaveAs.TabIndex = 4;
            this.btnSaveAs.Text = "&Save As.";
            this.btnSaveAs.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.AutoSize = false;
            this.radLabel1.Location = new System.Drawing.Point(3, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(310, 47);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "This attachment can be saved in its original format or as a PDF file.  The image " +
    "can include the timestamp when a picture was taken.";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // frmATSaveAs
            // 
            this.AcceptButton = this.btnSaveAs;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(308, 189);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.rbPDFTimeStamp);
            this.Controls.Add(this.rbPDFOnly);
            this.Controls.Add(this.rbOriginal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmATSaveAs";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Attachment Image Save As";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmATSaveAs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rbOriginal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPDFOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPDFTimeStamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
