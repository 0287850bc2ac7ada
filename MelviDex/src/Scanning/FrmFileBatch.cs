using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Vintasoft.Barcode;
using Attachment = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.Attachment;
using Image = System.Drawing.Image;

namespace MelviDex.Scanning {
    public partial class FrmFileBatch : QuataVo {
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private List<DocumentTypeItem> _mListOfDoctypes;
        private MbWorkOrder _mbWorkOrder;
        private RalsaRex _mbProcess;

        /// <summary>
        /// Registers the barcode reader once per form, before any import can reach FindBarCode.
        /// </summary>
        public FrmFileBatch() {
            BarcodeGlobalSettings.RegisterBarcodeReader("Registered User", "registered.user@company.example", MbBarcode.RegData);
            InitializeComponent();
            cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdCloseForm.ToolTipText = "Ctrl-q";
            cmdFileBatch.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.F));
            cmdFileBatch.ToolTipText = "Ctrl-f";

        }

        /// <summary>
        /// Shared by both folder buttons. The archive button is told apart by its designer Tag
        /// "Archive". The chosen path is saved to the user's local settings right away.
        /// </summary>
        private void BtnSelectFolderClick(object sender, EventArgs e) {
            var mbRadButton = sender as Telerik.WinControls.UI.RadButton;
            if (mbRadButton != null) {
                if (mbRadButton.Tag != null && mbRadButton.Tag.Equals("Archive")) {
                    folderBrowserDialog1.Description = "Select a folder for archiving";
                    folderBrowserDialog1.SelectedPath = txtArchiveFolder.Text;
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                        txtArchiveFolder.Text = folderBrowserDialog1.SelectedPath;
                        MbApplication.MUserLocal.DefaultArchiveDirectory = txtArchiveFolder.Text;
                        MbApplication.MUserLocal.Save();

                        // Only warns. The unwritable folder stays selected and saved, and the
                        // import checks it again.
                        if (!CheckWriteDirectoryAccess(txtArchiveFolder.Text)) {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("You do not have permission to create and write the files to the archive folder you selected.  Please select a different archive directory or fix the permissions.", "Archive Error", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        }
                    }


                }
                else {
                    folderBrowserDialog1.Description = "Select a folder to import";
                    folderBrowserDialog1.SelectedPath = txtSelectedFolder.Text;
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                        txtSelectedFolder.Text = folderBrowserDialog1.SelectedPath;
                        MbApplication.MUserLocal.DefaultImportDirectory = txtSelectedFolder.Text;
                        MbApplication.MUserLocal.Save();
                    }
                }

                // Runs after either pick but only warns. The import repeats this check, trimmed
                // and ignoring case, and refuses to start.
                if (txtSelectedFolder.Text.Equals(txtArchiveFolder.Text)) {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The import folder location and the archive folder location must be two different locations.", "Folder Selection Error", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);                    
                }
            }
        }

        /// <summary>
        /// Probes write access by creating, writing and deleting tempFile.tmp. It is true only if
        /// all three succeed and false for a missing folder or any exception. CreateNew fails if a
        /// tempFile.tmp is already there, so a leftover one makes this false.
        /// </summary>
        private static bool CheckWriteDirectoryAccess(string directory) {
            bool success = false;
            string tempFile = directory + "\\tempFile.tmp";

            if (Directory.Exists(directory)) {
                try {
                    using (FileStream fs = new FileStream(tempFile, FileMode.CreateNew,                                  FileAccess.Write)) {
                        fs.WriteByte(0xff);
                    }

                    if (File.Exists(tempFile)) {
                        File.Delete(tempFile);
                        success = true;
                    }
                } catch (Exception) {
                    success = false;
                }
            }
            return success;
        }


        /// <summary>
        /// Nothing happens unless both folders are filled in. Only *.pdf files directly in the
        /// import folder are taken. One load id is shared by every file in the batch and is what
        /// the results form shows.
        /// </summary>
        private void CmdFileBatchClick(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;

            try {

                List<string> listResults = new List<string>();

                //Gather a list of all of the files from the main directory
                if (txtSelectedFolder.Text.Trim().Length > 0 && txtArchiveFolder.Text.Trim().Length > 0) {

                    if (txtSelectedFolder.Text.Trim().Equals(txtArchiveFolder.Text.Trim(), StringComparison.CurrentCultureIgnoreCase)) {
                        Cursor.Current = Cursors.Default;
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("The import folder location and the archive folder location must be two different locations.", "Folder Selection Error", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        return;
                    }

                    if (!CheckWriteDirectoryAccess(txtArchiveFolder.Text)) {
                        Cursor.Current = Cursors.Default;
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("You do not have permission to create and write the files to the archive folder you selected.  Please select a different archive directory or fix the permissions.", "Archive Error", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        return;
                    }


                    try {
                        //Determine what the next available load Id should be
                        int loadId = _mbProcess.GetAttachmentLoadId();

                        string[] dirs = Directory.GetFiles(txtSelectedFolder.Text, "*.pdf");


                        foreach (string dir in dirs) {
                            // A file is moved to the archive only after its upload succeeded. A
                            // failed move stops the whole batch at once: later files are not
                            // processed, the results box is not updated and the results form is
                            // not shown. The file has already been uploaded but is still in the
                            // import folder, so a later run picks it up again.
                            if (ProcessPdf(dir, cbScanEachPage.Checked, loadId)) {
                                if (!MoveFileToArchive(dir, txtArchiveFolder.Text)) {
                                    Cursor.Current = Cursors.Default;
                                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                    RadMessageBox.Show("You do not have permission to move a file from the Import folder to the Archive folder.  The file " + dir + " was successfully imported but not moved.  Please fix this issue before continuing the import.", "Archive Error", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                                    return;
                                }

                                listResults.Add("The file " + dir + " was successfully processed." + Environment.NewLine);

                            }
                            else {
                                listResults.Add("The file " + dir + " could not be processed.  The file has not been moved.  Please check that this file is valid." + Environment.NewLine);
                            }

                        }

                        //Convert the list into a stringbuilder all within the textbox
                        StringBuilder @string = new StringBuilder();
                        foreach (string s in listResults) {
                            @string.AppendLine(s);
                        }
                        // Each entry already ends with a newline and AppendLine adds another, so
                        // results are separated by blank lines.
                        txtResults.Text = @string.ToString();

                        Cursor.Current = Cursors.Default;

                        //Finally, let the user go verify the attachments in the verify attachment form
                        using (FrmAttachmentResults frm = new FrmAttachmentResults(loadId)) {
                            // Shown whenever the loop finishes, even if every file failed.
                            frm.ShowDialog();
                        }

                        return;

                    } catch (Exception ex) {
                        // Any exception ends the batch here, after the files already handled. This
                        // includes an unreadable PDF in split mode, because SplitPagesFromPdf
                        // rethrows. The message is put in front of the previous results text.
                        txtResults.Text = "An error has occurred during processing.  System Message:" + ex.Message +      Environment.NewLine + txtResults.Text;
                        return;
                    }
                }
            } finally {
                // Also restores the cursor on the early returns.
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Directory.Move also moves a single file. Any failure gives false, including a file of
        /// the same name already in the archive.
        /// </summary>
        private bool MoveFileToArchive(string pSFilename, string pArchiveDir) {
            bool success = true;


            try {
                //If the program was successful in copying the file to the server, then move the file to the archive system
                Directory.Move(pSFilename, pArchiveDir + "//" + Path.GetFileName(pSFilename));

            } catch {
                //We can not use File.Exists because we may not have permission to the directory that contains the file, so we have no idea
                //that a possible file already exists.
                success = false;
            }

            return success;
        }


        /// <summary>
        /// Every file becomes a list of entries, one per page when splitting or one for the whole
        /// file otherwise, and all of them go to the server in one save. The result is true only if
        /// that save returns Success.
        /// </summary>
        private bool ProcessPdf(string psFilename, bool pEachPageANewDocument, int pNextLoadId) {
            //1.  Load the PDF file to determine if it is a valid pdf document
            //2.  Split the PDF document into individual documents, and find the first barcode image with the file.

            
            List<MbFileBarCodeList> lFilelist = new List<MbFileBarCodeList>();

            

            if (pEachPageANewDocument) {
                var pdfMemoryStream = SplitPagesFromPdf(psFilename);

                int bCounter = 0;
                foreach (var memStream in pdfMemoryStream) {
                    PdfImageViewer pdfImageViewer = new PdfImageViewer(memStream);

                    //Find a barcode within the document
                    string sBarcode = FindBarCode(pdfImageViewer);

                    // The fourth argument is the page index within this file, restarting at 0 for
                    // each file.
                    lFilelist.Add(new MbFileBarCodeList(sBarcode, memStream, pNextLoadId, bCounter));
                    bCounter++;
                    pdfImageViewer.Dispose();
                    memStream.Dispose();
                    
                }
            }
            else {
                PdfImageViewer pdfImageViewer = new PdfImageViewer(psFilename);

                //Find a barcode within the document
                string sBarcode = FindBarCode(pdfImageViewer);
                pdfImageViewer.Dispose();

                MemoryStream[] pdfMemoryStream = new MemoryStream[1];
               
                // The whole file is read into memory and the original is left in place, so it can
                // be moved to the archive afterwards.
                var b =  File.ReadAllBytes(psFilename);
                pdfMemoryStream[0] = new MemoryStream(b);

                lFilelist.Add(new MbFileBarCodeList(sBarcode, pdfMemoryStream[0], pNextLoadId, 0));
            }

            return SavePdfToServer(lFilelist);


        }

        private bool SavePdfToServer(List<MbFileBarCodeList> pFblist) {
            List<AttachmentBatch> listAttachment = new List<AttachmentBatch>();

            foreach (var fileBarCodeList in pFblist) {
                //Create a new attachment
                Attachment att = new Attachment();

                //The load by is based on who is currently logged in the user
                att.LoadBy = MbApplication.MUserProfile.UserId.ToString();
                att.LoadDate = MbUtility.Nvls(DateTime.Now);
                att.LoadId = fileBarCodeList.LoadId;

                att.MimeType = "application/pdf";
                att.FileExtension = ".pdf";
                att.Notes = "File Imported by " + MbApplication.MUser.UserName + " on  "  + DateTime.Now + " under load id " + fileBarCodeList.LoadId;


                att.RawData = fileBarCodeList.PdfData.ToArray();

                // FileSize is 0 when there is no data.
                att.FileSize = att.RawData?.Length ?? 0;


                // Without a barcode, no ids are set and the title is "Attachment".
                if (fileBarCodeList.Barcode != null) {
                        int? woId = null;
                        int? ptsId = null;
                        int? dId = null;
                        string possibleTitle = null;

                        if (MbUtility.ProcessBarCode(fileBarCodeList.Barcode, _mListOfDoctypes, ref woId, ref ptsId, ref dId, ref possibleTitle)) {
                            
                            att.DocumentTypeId = dId; //Nice!  we found the document type!  Let's move onto the next one
                            att.PersonToServeId = ptsId; //Nice!  We found the person to serve!
                            att.WorkOrderNumber = woId; //Nice!  We found a work order!
                            att.WorkOrderId = null; //leave this blank as it is no longer used for work orders.

                            att.Title = possibleTitle ?? "Attachment";
                        } else {
                            //The barcode found was not processed successfully, so just set the title to Attachment and move along.
                            att.Title = "Attachment";
                        }

                } else {
                    //Since a barcode could not be found, still keep the title to "Attachment" and move along.
                    att.Title = "Attachment";
                }


                // Only a known work order the user cannot access blocks the attachment. No number,
                // -1, or an unknown number (-1 from ValidateWorkOrderNumber) still lets it be
                // saved.
                bool bAttachmentOK = true;
                //Before we save the attachment, we have to determine if the user has permissions to the work order
                if (att.WorkOrderNumber != null && att.WorkOrderNumber.Value != -1) {                   
                    int workOrderId = _mbWorkOrder.ValidateWorkOrderNumber(att.WorkOrderNumber.Value);
                    if (workOrderId != -1) {
                        //See if the user can add attachments to the work order that was detected from the barcode

                        if (!_mbWorkOrder.CanAccessWorkOrderAttachments(workOrderId)) {
                            bAttachmentOK = false;
                            //Notify the user that the attachment that was scanned in had a work order that they could not access.
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            // Blocks for each refused attachment; the batch continues after OK.
                            RadMessageBox.Show("You have imported an attachment for a work order that you do not have access to anymore.  Importing will continue, however, this attachment will not be saved.", "Cannot Access Work Order", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                            Logger.Error(MbUtility.Logit("SAVEIMAGE", GetType().FullName + ": The user does not have access to add attachments to this work order.", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                        }
                    }
                }


                // A refused attachment is left out without failing the file, so the original is
                // still moved to the archive. If every entry is refused, an empty array is sent.
                if (bAttachmentOK) {
                    AttachmentBatch att2 = new AttachmentBatch();
                    att2.UniqueId = fileBarCodeList.BatchId;
                    att.LoadDate = MbUtility.Nvls(DateTime.Now);
                    att2.Document = att;
                    listAttachment.Add(att2);
                }
            }

            AttachmentBatch[] att2Array = listAttachment.ToArray();
            ProcessOrganizerErrorCode err = _mbProcess.SaveAttachments(ref att2Array);

            return (err == ProcessOrganizerErrorCode.Success);




        }


        /// <summary>
        /// Only images embedded in the pages are scanned, not the rendered page, so a barcode drawn
        /// as vector content is not seen. The result is the first value in page-then-image order,
        /// or null when none is read.
        /// </summary>
        private string FindBarCode(Vintasoft.Barcode.PdfImageViewer pdfImageViewer) {
            List<string> barcodeList = new List<string>();
            var barcodeReader = new BarcodeReader() {
                                                        Settings = {
                                                                       ScanBarcodeTypes =
                                                                           (BarcodeType)32L,
                                                                       ScanDirection =
                                                                           (ScanDirection)15,
                                                                       ScanInterval = 5,
                                                                       ExpectedBarcodes = 1,
                                                                       AutomaticRecognition = true
                                                                   }
                                                    };


            for (int i = 0; i < pdfImageViewer.PageCount; i++) {
                var c = pdfImageViewer.GetImageNames(i);
                foreach (string s in c) {
                    Image x;

                    // An image that cannot be extracted is skipped, not treated as a failure of
                    // the file.
                    try {
                        x = pdfImageViewer.GetImage(i, s);
                    } catch {
                        continue;
                    }

                    var y = barcodeReader.ReadBarcodes(x);
                    if (y.Length > 0)
                        barcodeList.AddRange(y.Select(t => t.Value));
                }
            }

            //For this version, we want the first barcode found in the document.
            if (barcodeList.Count > 0) {
                return barcodeList[0];
            }

            return null;
        }

        /// <summary>
        /// Take a pdf file and create a collection of memory streams that have each page embedded in it.
        /// </summary>
        private MemoryStream[] SplitPagesFromPdf(string sFilename) {

            //Split out the pdf files into their own pages and then return a character array with the images
            List<MemoryStream> memstream = new List<MemoryStream>();

            //Try to open the PDF file if it fails, we don't have a valid PDF file and are unable to process it.
            try {
                using (PdfDocument doc = PdfDocument.Load(sFilename, null, null)) {

                    //Loop via pages and embed only that one page into the document, 
                    //save that PDF document to a memory stream and put it in the collection
                    for (int i = 0; i < doc.Pages.Count; i++) {
                        using (PdfDocument destdoc = PdfDocument.CreateNew(null)) {
                            // ImportPages takes a 1-based page range, so i = 0 imports "1". For a 3-page
                            // file this gives "1", "2", "3" and three single-page streams.
                            destdoc.Pages.ImportPages(doc, string.Format("{0}", i + 1), 0);

                            MemoryStream ms = new MemoryStream();
                            destdoc.Save(ms, SaveFlags.Incremental, 0);

                            memstream.Add(ms);
                        }
                    }
                }

            } catch (Exception ex) {
                // Logged and rethrown, so the caller's catch ends the batch instead of reporting
                // only this file.
                Logger.Error(MbUtility.Logit("FILEBATCH", "File Import:" + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                throw;
            }


            return memstream.ToArray();
        }

        /// <summary>
        /// With no logged-in user the form closes before any server client is created. The document
        /// types are fetched once here and used for every barcode.
        /// </summary>
        private void FrmFileBatchLoad(object sender, EventArgs e) {
            if (MbApplication.MUser == null) {
                Close();
                return;
            }

            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdFileBatch.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.B));
            _mbWorkOrder = new MbWorkOrder(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mbProcess = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mListOfDoctypes = _mbProcess.ListDocumentTypes();

            //Set the import folder to a default directory
            string importDir = MbApplication.MUserLocal.DefaultImportDirectory;
            var strPersonalFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // A missing setting or "My Documents" means the Personal folder. If both settings fall
            // back to it, the import refuses to run until one folder is changed.
            if (importDir == null || importDir == "My Documents") {
                txtSelectedFolder.Text = strPersonalFolder;
            }
            else {
                txtSelectedFolder.Text = importDir;
            }

            //Set the archive folder to a default directory
            importDir = MbApplication.MUserLocal.DefaultArchiveDirectory;
            if (importDir == null || importDir == "My Documents") {
                txtArchiveFolder.Text = strPersonalFolder;
            }
            else {
                txtArchiveFolder.Text = importDir;
            }
        }

        private void CmdCloseFormClick(object sender, EventArgs e) {
            Close();
        }


    }
}
