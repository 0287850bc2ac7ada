namespace MelviDex.PDFReportViewer
{
  partial class FrmPdfViewer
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
      this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
      this.wbWaitingBar = new Telerik.WinControls.UI.RadWaitingBar();
      this.pdfViewer1 = new Patagames.Pdf.Net.Controls.WinForms.PdfViewer();
      this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
      this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
      this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
      this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
      this.cmdPrintAffidavit = new Telerik.WinControls.UI.CommandBarButton();
      this.cmdExport = new Telerik.WinControls.UI.CommandBarButton();
      this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
      this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.radPanel3 = new Telerik.WinControls.UI.RadPanel();
      this.poPdfToolbar1 = new POPdfToolbar();
      ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
      this.radPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.wbWaitingBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
      this.radPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).BeginInit();
      this.radPanel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // radPanel1
      // 
      this.radPanel1.Controls.Add(this.wbWaitingBar);
      this.radPanel1.Controls.Add(this.pdfViewer1);
      this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.radPanel1.Location = new System.Drawing.Point(0, 42);
      this.radPanel1.Name = "radPanel1";
      this.radPanel1.Size = new System.Drawing.Size(820, 501);
      this.radPanel1.TabIndex = 2;
      this.radPanel1.ThemeName = "Windows7";
      // 
      // wbWaitingBar
      // 
      this.wbWaitingBar.Location = new System.Drawing.Point(292, 145);
      this.wbWaitingBar.Name = "wbWaitingBar";
      this.wbWaitingBar.ShowText = true;
      this.wbWaitingBar.Size = new System.Drawing.Size(262, 24);
      this.wbWaitingBar.TabIndex = 0;
      this.wbWaitingBar.Text = "Generating Report...Please Wait";
      this.wbWaitingBar.ThemeName = "Windows7";
      // 
      // pdfViewer1
      // 
      this.pdfViewer1.AllowSetDocument = false;
      this.pdfViewer1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.pdfViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pdfViewer1.CurrentIndex = -1;
      this.pdfViewer1.CurrentPageHighlightColor = System.Drawing.Color.FromArgb(170, 70, 130, 180);
      this.pdfViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pdfViewer1.Document = null;
      this.pdfViewer1.FormHighlightColor = System.Drawing.Color.Transparent;
      this.pdfViewer1.FormsBlendMode = Patagames.Pdf.Enums.BlendTypes.FXDIB_BLEND_MULTIPLY;
      this.pdfViewer1.LoadingIconText = "Loading...";
      this.pdfViewer1.Location = new System.Drawing.Point(0, 0);
      this.pdfViewer1.MouseMode = Patagames.Pdf.Net.Controls.WinForms.MouseModes.Default;
      this.pdfViewer1.Name = "pdfViewer1";
      this.pdfViewer1.Padding = new System.Windows.Forms.Padding(10);
      this.pdfViewer1.PageAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.pdfViewer1.PageAutoDispose = true;
      this.pdfViewer1.PageBackColor = System.Drawing.Color.White;
      this.pdfViewer1.PageBorderColor = System.Drawing.Color.Black;
      this.pdfViewer1.PageMargin = new System.Windows.Forms.Padding(10);
      this.pdfViewer1.PageSeparatorColor = System.Drawing.Color.Gray;
      this.pdfViewer1.RenderFlags = Patagames.Pdf.Enums.RenderFlags.FPDF_LCD_TEXT | Patagames.Pdf.Enums.RenderFlags.FPDF_NO_CATCH;
      this.pdfViewer1.ShowCurrentPageHighlight = true;
      this.pdfViewer1.ShowLoadingIcon = true;
      this.pdfViewer1.ShowPageSeparator = true;
      this.pdfViewer1.Size = new System.Drawing.Size(820, 501);
      this.pdfViewer1.SizeMode = Patagames.Pdf.Net.Controls.WinForms.SizeModes.FitToWidth;
      this.pdfViewer1.TabIndex = 1;
      this.pdfViewer1.TextSelectColor = System.Drawing.Color.FromArgb(70, 70, 130, 180);
      this.pdfViewer1.TilesCount = 2;
      this.pdfViewer1.UseProgressiveRender = true;
      this.pdfViewer1.ViewMode = Patagames.Pdf.Net.Controls.WinForms.ViewModes.Vertical;
      this.pdfViewer1.Zoom = 1F;
      this.pdfViewer1.DocumentLoaded += new System.EventHandler(this.pdfViewer1_DocumentLoaded);
      this.pdfViewer1.CurrentPageChanged += new System.EventHandler(this.pdfViewer1_CurrentPageChanged);
      this.pdfViewer1.BeforeLinkClicked += new System.EventHandler<Patagames.Pdf.Net.EventArguments.PdfBeforeLinkClickedEventArgs>(this.pdfViewer1_BeforeLinkClicked);
      // 
      // radPanel2
      // 
      this.radPanel2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.radPanel2.Controls.Add(this.radCommandBar1);
      this.radPanel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.radPanel2.Location = new System.Drawing.Point(0, 0);
      this.radPanel2.Name = "radPanel2";
      this.radPanel2.Size = new System.Drawing.Size(820, 42);
      this.radPanel2.TabIndex = 3;
      // 
      // radCommandBar1
      // 
      this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
      this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
      this.radCommandBar1.Name = "radCommandBar1";
      this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
      this.radCommandBar1.Size = new System.Drawing.Size(820, 40);
      this.radCommandBar1.TabIndex = 4;
      this.radCommandBar1.Text = "radCommandBar1";
      this.radCommandBar1.ThemeName = "Windows7";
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
      this.commandBarRowElement1.UseCompatibleTextRendering = false;
      // 
      // commandBarStripElement1
      // 
      this.commandBarStripElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      this.commandBarStripElement1.DisplayName = "File Batch Menu";
      this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdPrintAffidavit,
            this.cmdExport,
            this.commandBarSeparator1,
            this.cmdCloseForm});
      this.commandBarStripElement1.Name = "commandBarStripElement1";
      this.commandBarStripElement1.Text = "";
      this.commandBarStripElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      this.commandBarStripElement1.UseCompatibleTextRendering = false;
      // 
      // cmdPrintAffidavit
      // 
      this.cmdPrintAffidavit.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      this.cmdPrintAffidavit.DisplayName = "Print";
      this.cmdPrintAffidavit.DrawText = true;
      this.cmdPrintAffidavit.Image = global::MelviDex.Properties.Resources.PrintView_32x42;
      this.cmdPrintAffidavit.Name = "cmdPrintAffidavit";
      this.cmdPrintAffidavit.Text = "Print";
      this.cmdPrintAffidavit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.cmdPrintAffidavit.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      this.cmdPrintAffidavit.UseCompatibleTextRendering = false;
      this.cmdPrintAffidavit.Click += new System.EventHandler(this.PrintButton_Click);
      // 
      // cmdExport
      // 
      this.cmdExport.AccessibleName = "Export ";
      this.cmdExport.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      this.cmdExport.DisplayName = "Export Report";
      this.cmdExport.DrawText = true;
      this.cmdExport.Image = global::MelviDex.Properties.Resources.Import;
      this.cmdExport.Name = "cmdExport";
      this.cmdExport.Text = "Export";
      this.cmdExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.cmdExport.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      this.cmdExport.UseCompatibleTextRendering = false;
      this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
      // 
      // commandBarSeparator1
      // 
      this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
      this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
      this.commandBarSeparator1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
      this.commandBarSeparator1.Name = "commandBarSeparator1";
      this.commandBarSeparator1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      this.commandBarSeparator1.UseCompatibleTextRendering = false;
      this.commandBarSeparator1.VisibleInOverflowMenu = false;
      // 
      // cmdCloseForm
      // 
      this.cmdCloseForm.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      this.cmdCloseForm.DisplayName = "Close Form";
      this.cmdCloseForm.DrawText = true;
      this.cmdCloseForm.Image = global::MelviDex.Properties.Resources.GoToPrevious;
      this.cmdCloseForm.Name = "cmdCloseForm";
      this.cmdCloseForm.Text = "Close Form";
      this.cmdCloseForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.cmdCloseForm.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      this.cmdCloseForm.UseCompatibleTextRendering = false;
      this.cmdCloseForm.Click += new System.EventHandler(this.cmdCloseForm_Click);
      // 
      // radPanel3
      // 
      this.radPanel3.Controls.Add(this.poPdfToolbar1);
      this.radPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.radPanel3.Location = new System.Drawing.Point(0, 515);
      this.radPanel3.Name = "radPanel3";
      this.radPanel3.Size = new System.Drawing.Size(820, 28);
      this.radPanel3.TabIndex = 4;
      this.radPanel3.ThemeName = "Windows7";
      // 
      // poPdfToolbar1
      // 
      this.poPdfToolbar1.AutoSize = true;
      this.poPdfToolbar1.BackColor = System.Drawing.Color.White;
      this.poPdfToolbar1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.poPdfToolbar1.DefaultPrintMode = POPdfToolbar.PdfPrintMode.ShrinkToMargin;
      this.poPdfToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
      this.poPdfToolbar1.Location = new System.Drawing.Point(0, 0);
      this.poPdfToolbar1.Name = "poPdfToolbar1";
      this.poPdfToolbar1.pdfViewer = this.pdfViewer1;
      this.poPdfToolbar1.Size = new System.Drawing.Size(820, 27);
      this.poPdfToolbar1.TabIndex = 0;
      // 
      // FrmPdfViewer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(820, 543);
      this.Controls.Add(this.radPanel3);
      this.Controls.Add(this.radPanel1);
      this.Controls.Add(this.radPanel2);
      this.Name = "FrmPdfViewer";
      this.RootElement.ApplyShapeToControl = true;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Report Viewer";
      this.ThemeName = "Windows7";
      this.Load += new System.EventHandler(this.frmPDFViewer_Load);
      this.Shown += new System.EventHandler(this.frmPDFViewer_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
      this.radPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.wbWaitingBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
      this.radPanel2.ResumeLayout(false);
      this.radPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).EndInit();
      this.radPanel3.ResumeLayout(false);
      this.radPanel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
    }

    private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
    private Telerik.WinControls.UI.RadPanel radPanel1;
    private Telerik.WinControls.UI.RadPanel radPanel2;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private Telerik.WinControls.UI.RadWaitingBar wbWaitingBar;
    private Patagames.Pdf.Net.Controls.WinForms.PdfViewer pdfViewer1;
    private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
    private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
    private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
    private Telerik.WinControls.UI.CommandBarButton cmdPrintAffidavit;
    private Telerik.WinControls.UI.CommandBarButton cmdExport;
    private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
    private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
    private Telerik.WinControls.UI.RadPanel radPanel3;
    private POPdfToolbar poPdfToolbar1;
  }
}
