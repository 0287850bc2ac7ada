/*
 * Shows a report generated on the server in an embedded PDF viewer and lets the user print it or
 * export it in another format. The constructor stores the run configuration, and Load opens two
 * report-manager connections and fetches the export formats allowed for this report. Shown starts
 * the first generation on one connection; its callback loads a PDF into the viewer or offers to
 * save any other format. Loading a document enables the page toolbar and, in print-direct mode,
 * prints and closes the form. Export reruns the report on the other connection and saves the
 * returned bytes. Work-order links in the PDF open a work-order dialog.
 */
namespace MelviDex.PDFReportViewer
{
  #region usings

  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using System.Drawing.Imaging;
  using System.Drawing.Printing;
  using System.Windows.Forms;

  using log4net;
  using RenneTro.ProcessOrganizer;
  using RenneTro.ProcessOrganizer.LorriTia;
  using Telerik.WinControls;
  using Telerik.WinControls.Themes;
  
  using Patagames.Pdf.Net.Controls.Wpf;
  using Patagames.Pdf.Net.Controls.WinForms;
  using Patagames.Pdf.Net.EventArguments;
  
  using MelviDex.PSClasses;
  using MelviDex.WorkOrder;

  using RenneTro.ProcessOrganizerApi.MBWCFAPI;
  using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
  using CustomPrintControl = Patagames.Pdf.Net.Controls.Wpf.PdfPrintDocument;
  #endregion

  public partial class FrmPdfViewer : QuataVo
  {
    /// <summary>
    /// Export formats the server allows for this report, filled in Load. Both completion callbacks
    /// and the export button look up a format here by its FormatType.
    /// </summary>
    private MBFormatTypes[] _mFormatTypes;
    /// <summary>
    /// Run configuration from the caller. It drives the first generation and supplies
    /// SpecialProcessing and parameters to each export run.
    /// </summary>
    private readonly MBReportRunConfiguration _mRunConfig;
    /// <summary>
    /// Connection used only for export runs, whose results go to GenerateReportCompleted.
    /// </summary>
    private MbReportManager _mReportManagerConnection;
    /// <summary>
    /// Connection used only for the first display run, whose result goes to
    /// GenerateReportNowCompleted.
    /// </summary>
    private MbReportManager _mReportManagerConnectionNow;

    /// <summary>
    /// When true, the form prints the loaded PDF, or saves a non-PDF result, and then closes
    /// without waiting for the user.
    /// </summary>
    private readonly bool _mPrintDirect;

    /// <summary>
    /// Lets frmPDFViewer_Shown start generation once only, even if Shown is raised again.
    /// </summary>
    private bool _bFirstRun = true;
    /// <summary>
    /// Format picked in the last export, saved by RunAndSaveReport so that GenerateReportCompleted
    /// knows the extension and description for the save dialog.
    /// </summary>
    private MBFormatTypes _mFormatTypeSelected;


    private static readonly ILog Logger =
       LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


    #region Constructor and Loaders

    /// <summary>
    /// The page toolbar stays disabled until pdfViewer1_DocumentLoaded, so it cannot act on a
    /// viewer that holds no document.
    /// </summary>
    public FrmPdfViewer(MBReportRunConfiguration pRunConfig, bool pbPrintDirect)
    {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
      InitializeComponent();

      this._mRunConfig = pRunConfig;
      this._mPrintDirect = pbPrintDirect;

      poPdfToolbar1.Enabled = false;
    }


    /// <summary>
    /// Prepares everything Shown needs. If any step throws, the error is logged and shown, and the
    /// form closes with Cancel before the report is ever generated.
    /// </summary>
    private void frmPDFViewer_Load(object sender, EventArgs e)
    {
      try
      {
        this._bFirstRun = true;
				// The PDF library is initialized here, before the viewer is handed any document.
				Patagames.Pdf.Net.PdfCommon.Initialize("YOUR-PDFIUM-LICENSE-KEY");


				// Each connection is given the signed-in user's credentials, security client id
				// and the global server URI.
				this._mReportManagerConnection = new MbReportManager((MbApplication.MUser).UserName, (MbApplication.MUser).UserPassword, (MbApplication.MUser).SecurityClientId, MbGlobals.Mbserveruri);
        this._mReportManagerConnectionNow = new MbReportManager((MbApplication.MUser).UserName, (MbApplication.MUser).UserPassword, (MbApplication.MUser).SecurityClientId, MbGlobals.Mbserveruri);

        // Fetched before Shown so both completion callbacks can map a returned FormatType back to
        // its description and extension.
        this._mFormatTypes = this._mReportManagerConnection.GetReportExportTypes(this._mRunConfig.ReportId);
        // RestoreDirectory puts the working directory back after the dialog closes. The dialog
        // first opens in the user's Personal folder.
        this.saveFileDialog1.RestoreDirectory = true;
        this.saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      }
      catch (Exception ex)
      {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        Logger.Error(MbUtility.Logit("frmPDFViewer_Load", this.GetType().FullName + ": " + ex.Message, (MbApplication.MUser).UserName, (MbApplication.MUser).SecurityClientId));
        RadMessageBox.SetThemeName(MbApplication.AppTheme);
        RadMessageBox.Show("The report cannot be displayed.  If this continues, please contact your administrator.", "REPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
        this.DialogResult = DialogResult.Cancel;
        this.Close();
      }

    }

    #endregion

    #region PDF Viewer Control events

    /// <summary>
    /// Prints whatever document the viewer now holds. The button is enabled only after a PDF has
    /// loaded, in GenerateReportNowCompleted.
    /// </summary>
    private void PrintButton_Click(object sender, EventArgs e)
    {
       
        hasDefaultPrinterConfigured();
        
        // Starts at page index 0 and sets AutoRotate so each page may turn to suit the paper's
        // orientation.
        var document = new CustomPrintControl(pdfViewer1.Document, 0){AutoRotate = true};
        
        document.Print();
    }

    /// <summary>
    /// Visits every installed printer and returns true unless one of them reports IsDefaultPrinter.
    /// For example, with printers A and B and B the default, the result is false.
    /// </summary>
    private static bool hasDefaultPrinterConfigured()
    {
       Boolean foundPrinter = true;

       foreach (String printerName in PrinterSettings.InstalledPrinters)
       {
          PrinterSettings settings = new PrinterSettings();
          settings.PrinterName = printerName;

          if (settings.IsDefaultPrinter)
          {
             foundPrinter = false;                
          }

       }

       return foundPrinter;
    }



    /// <summary>
    /// Setting DialogResult on a form shown with ShowDialog closes it and passes OK back to the
    /// caller.
    /// </summary>
    private void cmdCloseForm_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
    }


    /// <summary>
    /// Builds the list of formats the user may export to, shows FrmExportTypes, and reruns the
    /// report in the chosen format.
    /// </summary>
    private void cmdExport_Click(object sender, EventArgs e)
    {

      var exportOptions = new Dictionary<MBFormatType, string>();

      // A ReportId of -1, or SpecialProcessing equal to "AttachAffidavit" in any case, limits the
      // choice to PDF alone.
      if (this._mRunConfig.ReportId == -1 || (this._mRunConfig.SpecialProcessing !=null && this._mRunConfig.SpecialProcessing.Equals("AttachAffidavit", StringComparison.CurrentCultureIgnoreCase)))
      {
        exportOptions.Add(MBFormatType.PDF, "PDF");
      }

      else
      {
        // Dictionary.Add throws if two entries share a FormatType, so each format must appear only
        // once.
        foreach (MBFormatTypes formatType in _mFormatTypes)
        {
          exportOptions.Add(formatType.FormatType, formatType.Description);
        }
      }

      MBFormatType selectedExportType;
      DialogResult dlgResult;

      // The choice is read before the using block ends and the dialog is disposed.
      using (FrmExportTypes dlg = new FrmExportTypes(exportOptions))
      {
        dlgResult = dlg.ShowDialog();
        selectedExportType = dlg.SelectedExportType;
      }

      if (dlgResult == DialogResult.OK)
      {

        // SingleOrDefault returns null when the chosen format is missing from _mFormatTypes, and
        // nothing is exported then. It throws if more than one entry matches.
        MBFormatTypes fmtSelected = this._mFormatTypes.SingleOrDefault(s => s.FormatType == selectedExportType);

        if (fmtSelected != null)
        {
          this.RunAndSaveReport(fmtSelected);
        }
      }
    }



    /// <summary>
    /// Runs a function to generate and save a report
    /// </summary>
    private void RunAndSaveReport(MBFormatTypes iFmtSelected)
    {

      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
      MBReportRunConfiguration runConfig = new MBReportRunConfiguration();
      runConfig.ReportFormat =iFmtSelected.FormatType;
      // Saved for GenerateReportCompleted, which receives only the report status and not the
      // format.
      this._mFormatTypeSelected = iFmtSelected;
      runConfig.ReportId = iFmtSelected.ReportId;
      runConfig.SpecialProcessing = this._mRunConfig.SpecialProcessing;

      // The parameters are copied into new objects, so forcing bForPrint below leaves _mRunConfig
      // unchanged for later runs.
      List<MBReportParameter>    mParamList = new List<MBReportParameter>();

      if (this._mRunConfig != null)
      {
        foreach (var rParam in this._mRunConfig.ReportParameters)
        {
          var mParam = new MBReportParameter
          {
            ParameterName = rParam.ParameterName,
            ParameterValues = rParam.ParameterValues
          };

          // The match is exact and case-sensitive. For example, a parameter "bForPrint" with value
          // "false" is sent as "true", while "bforprint" is sent unchanged.
          if (mParam.ParameterName.Equals("bForPrint"))
          {
            mParam.ParameterValues = new [] {"true"};
          }

          mParamList.Add(mParam);

        }

        runConfig.ReportParameters = mParamList.ToArray();
      }

      try
      {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        this.wbWaitingBar.Show();
        this.wbWaitingBar.StartWaiting();
        // The waiting bar stays up until GenerateReportCompleted hides it. Only an exception
        // raised by this call reaches the catch below.
        this._mReportManagerConnection.GenerateReport(runConfig, GenerateReportCompleted);
      }
      catch (Exception exception)
      {
        Logger.Error(MbUtility.Logit("PDFViewerRunSave", "Error: " + exception.Message, (MbApplication.MUser).UserName, MbApplication.MSecurityClient.SecurityClientId));
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        RadMessageBox.SetThemeName(MbApplication.AppTheme);
        RadMessageBox.Show("Error generating and export the report.  Please try again or contact your administrator.", "EXPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);

      }
      finally
      {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      }

    }

    /// <summary>
    /// Asks the user where to save the server's bytes. Nothing is written if the dialog is
    /// cancelled or the file name is empty.
    /// </summary>
    private void SaveReportToFile(MBFormatTypes iFmtSelected, MBReportStatus ss)
    {
      this.saveFileDialog1.Title = "Save Exported Report";
      this.saveFileDialog1.DefaultExt = iFmtSelected.Extension;
      // Filter text takes the form "description|*extension". For example, a description "PDF" with
      // an extension ".pdf" gives "PDF|*.pdf".
      this.saveFileDialog1.Filter = iFmtSelected.Description + "|*" + iFmtSelected.Extension;
      this.saveFileDialog1.FileName = ss.FileName;

      if (this.saveFileDialog1.ShowDialog() == DialogResult.OK && this.saveFileDialog1.FileName != "")
      {
        // OpenFile opens the file the user chose, and the whole ss.Data array is written to it at
        // once.
        FileStream stream = (FileStream)this.saveFileDialog1.OpenFile();

        stream.Write((ss.Data), 0, ss.Data.Length);
        stream.Close();

        RadMessageBox.SetThemeName(MbApplication.AppTheme);
        RadMessageBox.Show("Export Successful.  The file has been saved at: " + this.saveFileDialog1.FileName, "Success", MessageBoxButtons.OK, RadMessageIcon.Info);
      }
    }




    /// <summary>
    /// The report is generated here and not in Load, so the form and its waiting bar are already on
    /// screen while the user waits.
    /// </summary>
    private void frmPDFViewer_Shown(object sender, EventArgs e)
    {

      if (this._bFirstRun)
      {
        this._bFirstRun = false;
        try
        {
          // Print and export stay disabled until a PDF has loaded successfully.
          this.cmdExport.Enabled = false;
          this.cmdPrintAffidavit.Enabled = false;

          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

          this.wbWaitingBar.Show();
          this.wbWaitingBar.StartWaiting();
          // GenerateReportNowCompleted receives the result and decides whether to show it, save it
          // or report an error.
          this._mReportManagerConnectionNow.GenerateReport(this._mRunConfig, GenerateReportNowCompleted);
        }
        catch (Exception ex)
        {
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
          Logger.Error(MbUtility.Logit("frmPDFViewer_Load", this.GetType().FullName + ": " + ex.Message, (MbApplication.MUser).UserName, (MbApplication.MUser).SecurityClientId));
          RadMessageBox.SetThemeName(MbApplication.AppTheme);
          RadMessageBox.Show("The report cannot be displayed.  If this continues, please contact your administrator.", "REPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
          this.DialogResult = DialogResult.Cancel;
          this.Close();
        }
      }
    }

    /// <summary>
    /// Handles the first run. In print-direct mode a PDF is loaded so that
    /// pdfViewer1_DocumentLoaded can print it, and any other format is saved before the form closes
    /// with OK. In view mode a PDF is loaded and the buttons are enabled, while any other format is
    /// offered for saving and the form closes with Cancel. When args.Result is null, nothing is
    /// shown apart from hiding the waiting bar.
    /// </summary>
    private void GenerateReportNowCompleted(object sender, RunReportCompletedEventArgs args)
    {
      try
      {
        this.wbWaitingBar.Hide();
        this.wbWaitingBar.StopWaiting();


        if (args.Result != null)
        {
          MBReportStatus ss = args.Result;
          // This is null when the returned format is missing from _mFormatTypes, and
          // SaveReportToFile needs it for the dialog.
          MBFormatTypes fmtSelected = this._mFormatTypes.SingleOrDefault(s => s.FormatType == ss.FormatType);

          // In print-direct mode a success with null Data is not filtered out here, unlike view
          // mode below.
          if (this._mPrintDirect)
          {
            if (ss.Success)
            {
              if (ss.FormatType == MBFormatType.PDF)
              {
                // Printing and closing happen later, in pdfViewer1_DocumentLoaded, once the viewer
                // raises DocumentLoaded.
                this.pdfViewer1.LoadDocument(ss.Data, null);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
              }
              else
              {
                this.SaveReportToFile(fmtSelected, ss);
                this.DialogResult = DialogResult.OK;
              }
            }
            else
            {
              System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
              Logger.Error(MbUtility.Logit("frmPDFViewer_Load", this.GetType().FullName + ": " + ss.ErrorMessage, (MbApplication.MUser).UserName, (MbApplication.MUser).SecurityClientId));
              RadMessageBox.SetThemeName(MbApplication.AppTheme);
              RadMessageBox.Show("The report cannot be displayed.  If this continues, please contact your administrator.", "REPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
              this.DialogResult = DialogResult.Cancel;
            }
          }
          else
          {
            if (ss.Success && ss.Data != null)
            {
              if (ss.FormatType == MBFormatType.PDF)
              {
                this.pdfViewer1.LoadDocument(ss.Data, null);
                this.cmdExport.Enabled = true;
                this.cmdPrintAffidavit.Enabled = true;

              }
              else
              {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Only PDF reports can be displayed.  You will now be allowed to save this report.", "REPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                // The user is warned first and then shown the save dialog. The form closes with
                // Cancel whether or not a file was saved.
                this.SaveReportToFile(fmtSelected, ss);
                this.DialogResult = DialogResult.Cancel;
              }
            }
            else
            {
              System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
              Logger.Error(MbUtility.Logit("frmPDFViewer_Load", this.GetType().FullName + ": " + ss.ErrorMessage, (MbApplication.MUser).UserName, (MbApplication.MUser).SecurityClientId));
              RadMessageBox.SetThemeName(MbApplication.AppTheme);
              RadMessageBox.Show("The report cannot be generated.  If this continues, please contact your administrator.", "REPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
              this.DialogResult = DialogResult.Cancel;
            }
          }
        }
      }
      catch (Exception exception1)
      {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        this.wbWaitingBar.Hide();
        this.wbWaitingBar.StopWaiting();

        Logger.Error(MbUtility.Logit("PDFVIEWER", "Error running report: [" + exception1.Message + "]", (MbApplication.MUser).UserName, (MbApplication.MUser).SecurityClientId));

        RadMessageBox.SetThemeName(MbApplication.AppTheme);
        RadMessageBox.Show("Error generating report.  Please try again or contact your administrator. [No Results]", "EXPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
      finally
      {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      }
    }


    /// <summary>
    /// Handles export runs started by RunAndSaveReport. A successful result with data goes to the
    /// save dialog, and any other result shows the server's error message. Only an exception thrown
    /// here closes the viewer.
    /// </summary>
    private void GenerateReportCompleted(object sender, RunReportCompletedEventArgs args)
    {
      try
      {
        this.wbWaitingBar.Hide();
        this.wbWaitingBar.StopWaiting();

        if (args.Result != null)
        {
          MBReportStatus ss = args.Result;

          if (ss.Success && ss.Data != null)
          {
            // Uses the format stored by RunAndSaveReport, since the status does not say which
            // format entry was chosen.
            this.SaveReportToFile(this._mFormatTypeSelected, ss);
          }
          else
          {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            RadMessageBox.Show("Error generating report.  Please try again or contact your administrator. [" + ss.ErrorMessage + "]", "EXPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
          }
        }
        else
        {
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
          RadMessageBox.SetThemeName(MbApplication.AppTheme);
          RadMessageBox.Show("Error generating report.  Please try again or contact your administrator. [No Results]", "EXPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
        }
      }
      catch (Exception exception1)
      {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        this.wbWaitingBar.Hide();
        this.wbWaitingBar.StopWaiting();

        Logger.Error(MbUtility.Logit("PDFVIEWER", "Error running report: [" + exception1.Message + "]", (MbApplication.MUser).UserName, (MbApplication.MUser).SecurityClientId));

        RadMessageBox.SetThemeName(MbApplication.AppTheme);
        RadMessageBox.Show("Error generating report.  Please try again or contact your administrator. [No Results]", "EXPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
        this.DialogResult = DialogResult.Cancel;
        this.Close();
      }
      finally
      {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      }
    }


    /// <summary>
    /// Intercepts links whose URL starts with "powo:" and leaves every other link to the viewer.
    /// For example, "powo:42:X" splits into "powo", "42" and "X", which opens work order 42 in
    /// process state X.
    /// </summary>
    private void pdfViewer1_BeforeLinkClicked(object sender, PdfBeforeLinkClickedEventArgs e)
    {
      // We handle only click on work order links
      var towoInfo = e.Link?.Action?.ActionUrl;
      if (towoInfo != null && towoInfo.StartsWith("powo:"))
      {
        // The second part must parse as an Int32 and a third part must exist. Both steps run
        // before the try block.
        var towoStr = towoInfo.Split(':');
        int towo = System.Convert.ToInt32(towoStr[1]);
        string processStr = towoStr[2];
        try
        {
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

          var pProcess = MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(processStr);

          // The dialog is shown only when PreLoadWorkOrder reports success, and it is disposed
          // when the using block ends.
          using (FrmWorkOrder dlgBase = new FrmWorkOrder(towo))
          {
            if (dlgBase.PreLoadWorkOrder(towo, pProcess))
            {
              dlgBase.ShowDialog();
            }
          }
        }
        catch (Exception ex)
        {
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
          Logger.Error(MbUtility.Logit("GETDATA", this.GetType().FullName + ": " + ex.Message, (MbApplication.MUser).UserName, (MbApplication.MUser).SecurityClientId));
          RadMessageBox.SetThemeName(MbApplication.AppTheme);
          RadMessageBox.Show("The work order cannot be shown.  If this continues, please contact your administrator.", "UNKNOWN ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
        }
        finally
        {
          // e.Cancel is set in finally, so the viewer's own link action is suppressed even when
          // opening the work order failed.
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
          // Cancel the link click so default processing won't be performed
          e.Cancel = true;
        }
      }
    }


    /// <summary>
    /// Runs each time the viewer finishes loading a document. The toolbar is enabled and its page
    /// display refreshed before any print.
    /// </summary>
    private void pdfViewer1_DocumentLoaded(object sender, EventArgs e)
    {
      poPdfToolbar1.Enabled = true;
      poPdfToolbar1.UpdatePages();

      // Print-direct mode never leaves the viewer open. Because of finally, the form closes with
      // OK even if printing throws, and that exception is not caught here.
      if (this._mPrintDirect)
      {
        try
        {
          hasDefaultPrinterConfigured();
        
          var document = new CustomPrintControl(pdfViewer1.Document, 0){AutoRotate = true};
          document.Print();
        }
        finally
        {
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
          this.DialogResult = DialogResult.OK;
          this.Close();
        }
      }
    }

    /// <summary>
    /// Keeps the toolbar's page display in step as the user scrolls or moves between pages.
    /// </summary>
    private void pdfViewer1_CurrentPageChanged(object sender, EventArgs e)
    {
      poPdfToolbar1.UpdatePages();
    }
  }

  #endregion
}
