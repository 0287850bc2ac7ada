// A dialog no file of the first commit holds: the affidavit and process server work screens show
// a report the server has already made in it (new FrmPdfOnlyViewer(MBReportStatus, printDirect),
// ShowDialog). FrmPdfViewer runs a report from a run configuration instead, so it cannot stand
// for this one.
namespace MelviDex.PDFReportViewer
{
  #region usings

  using System;
  using System.IO;
  using System.Reflection;
  using System.Windows.Forms;

  using log4net;
  using RenneTro.ProcessOrganizer;
  using Telerik.WinControls;

  using MelviDex.PSClasses;

  using RenneTro.ProcessOrganizerApi.MBWCFAPI;
  using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
  using CustomPrintControl = Patagames.Pdf.Net.Controls.Wpf.PdfPrintDocument;
  #endregion

  /// <summary>
  /// Shows a report that has already been made (an MBReportStatus holding the PDF), with print,
  /// save and page tools. With pbPrintDirect the report is printed as soon as it is loaded and the
  /// form closes.
  /// </summary>
  public partial class FrmPdfOnlyViewer : QuataVo
  {
    private readonly MBReportStatus _mReport;
    private readonly bool _mPrintDirect;

    private static readonly ILog Logger =
       LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    #region Constructor and Loaders

    public FrmPdfOnlyViewer(MBReportStatus pReport, bool pbPrintDirect)
    {
      InitializeComponent();
      _mReport = pReport;
      _mPrintDirect = pbPrintDirect;

      // Stays disabled until pdfViewer1_DocumentLoaded enables it.
      poPdfToolbar1.Enabled = false;
      cmdPrint.Enabled = false;
      cmdSave.Enabled = false;
      cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
      cmdCloseForm.ToolTipText = "Ctrl-q";
    }

    private void FrmPdfOnlyViewer_Load(object sender, EventArgs e)
    {
      Patagames.Pdf.Net.PdfCommon.Initialize("YOUR-PDFIUM-LICENSE-KEY");
      saveFileDialog1.RestoreDirectory = true;
      saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
    }

    private void FrmPdfOnlyViewer_Shown(object sender, EventArgs e)
    {
      // A report that failed or holds no data has nothing to show.
      if (_mReport == null || !_mReport.Success || _mReport.Data == null || _mReport.Data.Length == 0)
      {
        Logger.Error(MbUtility.Logit("FrmPdfOnlyViewer", GetType().FullName + ": " + (_mReport?.ErrorMessage ?? "no report"), (MbApplication.MUser)?.UserName, (MbApplication.MUser)?.SecurityClientId ?? -1));
        RadMessageBox.SetThemeName(MbApplication.AppTheme);
        RadMessageBox.Show("The report cannot be displayed.  If this continues, please contact your administrator.", "REPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
        DialogResult = DialogResult.Cancel;
        Close();
        return;
      }

      try
      {
        Cursor.Current = Cursors.WaitCursor;
        cmdSave.Enabled = true;
        pdfViewer1.LoadDocument(_mReport.Data, null);
      }
      catch (Exception ex)
      {
        Cursor.Current = Cursors.Default;
        Logger.Error(MbUtility.Logit("FrmPdfOnlyViewer", GetType().FullName + ": " + ex.Message, (MbApplication.MUser)?.UserName, (MbApplication.MUser)?.SecurityClientId ?? -1));
        RadMessageBox.SetThemeName(MbApplication.AppTheme);
        RadMessageBox.Show("The report cannot be displayed.  You will now be allowed to save this report.", "REPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
        SaveReportToFile();
        DialogResult = DialogResult.Cancel;
        Close();
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    #endregion

    #region Command bar

    private void cmdPrint_Click(object sender, EventArgs e)
    {
      PrintDocument();
    }

    private void cmdSave_Click(object sender, EventArgs e)
    {
      SaveReportToFile();
    }

    private void cmdCloseForm_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      Close();
    }

    #endregion

    #region PDF Viewer Control events

    private void pdfViewer1_DocumentLoaded(object sender, EventArgs e)
    {
      poPdfToolbar1.Enabled = true;
      poPdfToolbar1.UpdatePages();
      cmdPrint.Enabled = true;

      if (_mPrintDirect)
      {
        try
        {
          PrintDocument();
        }
        finally
        {
          Cursor.Current = Cursors.Default;
          DialogResult = DialogResult.OK;
          Close();
        }
      }
    }

    private void pdfViewer1_CurrentPageChanged(object sender, EventArgs e)
    {
      // Keeps the toolbar's page display in step with the viewer.
      poPdfToolbar1.UpdatePages();
    }

    #endregion

    private void PrintDocument()
    {
      if (pdfViewer1.Document == null) return;
      var document = new CustomPrintControl(pdfViewer1.Document, 0) {AutoRotate = true};
      document.Print();
    }

    /// <summary>
    /// Offers to save the report under its own file name; an empty name counts as a cancel.
    /// </summary>
    private void SaveReportToFile()
    {
      if (_mReport?.Data == null) return;
      var extension = Path.GetExtension(_mReport.FileName ?? "");
      if (string.IsNullOrEmpty(extension))
      {
        extension = MbMimeTypes.GetFirstExtensionOrDefault(_mReport.MimeType, ".pdf");
      }
      saveFileDialog1.Title = "Save Report";
      saveFileDialog1.DefaultExt = extension;
      saveFileDialog1.Filter = "Report (*" + extension + ")|*" + extension;
      saveFileDialog1.FileName = _mReport.FileName;

      if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName != "")
      {
        File.WriteAllBytes(saveFileDialog1.FileName, _mReport.Data);
        RadMessageBox.SetThemeName(MbApplication.AppTheme);
        RadMessageBox.Show("Export Successful.  The file has been saved at: " + saveFileDialog1.FileName, "Success", MessageBoxButtons.OK, RadMessageIcon.Info);
      }
    }
  }
}
