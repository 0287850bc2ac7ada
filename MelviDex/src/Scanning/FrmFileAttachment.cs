/*
 * Lets a user attach one file to a work order. The constructor builds the person-to-serve choices,
 * and the Load handler fills both drop-downs and picks the dialog's start folder. Selecting a file
 * stores its path in the read-only filename box and saves that folder as the user's default.
 * Import validates the selections, gets a load id from the service, then AttachFile reads the
 * bytes, works out a MIME type and saves the Attachment. The form closes after every import
 * attempt, whether it succeeded or not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Vintasoft.Barcode;
using Vintasoft.Twain;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Image = ImageMagick.MagickImage;
using System.IO;

namespace MelviDex.Scanning
{
    public partial class FrmFileAttachment : QuataVo
    {
         /// <summary>
         /// One logger for the class; both catch blocks log through it with the "ATTAB" tag.
         /// </summary>
         private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region VARIABLES

        /// <summary>
        /// Passed in by the caller and copied onto every Attachment that AttachFile builds.
        /// </summary>
        private readonly int _mWorkOrderId;
        private readonly int _mWorkOrderNumber;
        public List<MbScannerQuality> MQuality;
        private List<DocumentTypeItem> _mListOfDoctypes;
        /// <summary>
        /// Service client created in the Load handler and used only to fetch the document type
        /// list.
        /// </summary>
        private RalsaRex _mbProcess;
        /// <summary>
        /// Starts as the user's saved default import folder (or the Personal folder) and is updated
        /// after each accepted file selection.
        /// </summary>
        private string _mFolderStartPath;
        /// <summary>
        /// Built once in the constructor and only added to the drop-down in the Load handler, after
        /// InitializeComponent has created the control.
        /// </summary>
        private readonly List<RadListDataItem> _mPersonToServeList;

        #endregion

        #region INITIALIZATIONS

        public FrmFileAttachment(int pWorkOrderId, int pWorkOrderNumber, PersonToServeItem[] pPtsList)
        {
            _mWorkOrderId = pWorkOrderId;
            _mWorkOrderNumber = pWorkOrderNumber;
            _mPersonToServeList = new List<RadListDataItem>();

            // The sentinel value -1 means the attachment applies to every defendant; AttachFile
            // turns it into a null PersonToServeId.
            var pt = new RadListDataItem { Value = -1, Text = "Applies to all defendants" };
            _mPersonToServeList.Add(pt);

            // If the array is null or empty, the list holds only the sentinel, so the drop-down
            // still has one valid entry.
            if (pPtsList != null && pPtsList.Length > 0)
            {
                foreach (var pts in pPtsList)
                {
                    pt = new RadListDataItem { Text = pts.Name, Value = pts.PersonToServeId };
                    _mPersonToServeList.Add(pt);
                }
            }

            // The TWAIN and barcode libraries are registered before InitializeComponent runs, so
            // it happens before any control is built.
            TwainEnvironment.Register("Jordan Pike", "jordan.pike@licensee.example", MbScanner.RegData);

            BarcodeGlobalSettings.RegisterBarcodeReader("Jordan Pike", "jordan.pike@licensee.example", MbBarcode.RegData);
            InitializeComponent();
        }
        #endregion

        #region BUTTON EVENT HANDLERS
        /// <summary>
        /// Processes the Folder selection.
        /// </summary>
        private void BtnSelectFolderClick(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Select a file to import";
            openFileDialog1.InitialDirectory = _mFolderStartPath;
            openFileDialog1.FileName = "";
            // FileName was cleared just above so that the dialog does not show the previous choice
            // or the designer's placeholder text.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fname = openFileDialog1.FileName;

                // The same extension test runs again in BtnFileImportClick; here it keeps a
                // rejected path out of the filename box.
                if (fname.Contains(".exe") || fname.Contains(".com") || fname.Contains(".cmd") || fname.Contains(".msi") || fname.Contains(".bat"))
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "An executable file cannot be stored in the system. Please select a different file.", "FILE IMPORT",
                        MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                else
                {
                    txtFilename.Text = fname;
                    // Saving the folder makes the next dialog, in this form or a later one, open
                    // where the user last picked a file.
                    MbApplication.MUserLocal.DefaultImportDirectory = Path.GetDirectoryName(fname);
                    _mFolderStartPath = MbApplication.MUserLocal.DefaultImportDirectory;
                    MbApplication.MUserLocal.Save();
                }
            }
        }


        private void BtnFileImportClick(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, and indexing Items with it below would
            // fail.
            if (ddlDocumentTypes.SelectedIndex == -1)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a document type before importing.", "DOCUMENT TYPE NEEDED", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            if (ddlPersonToServe.SelectedIndex == -1)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a person to serve before importing.", "PERSON TO SERVE NEEDED", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            var dt = ddlDocumentTypes.Items[ddlDocumentTypes.SelectedIndex].DataBoundItem as DocumentTypeItem;
            var pt = ddlPersonToServe.Items[ddlPersonToServe.SelectedIndex];
            // Because the drop-down autocompletes typed text, the visible Text can differ from the
            // selected item; the import goes ahead only when they match. An inactive type is
            // displayed and compared with its " [Inactive]" suffix, so the two still match.
            if (dt == null || dt.DocType != ddlDocumentTypes.Text)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a document type before importing.", "DOCUMENT TYPE NEEDED", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            // Same check for the person: the typed text must equal the selected item's Text, and
            // the item needs a Value for AttachFile to read.
            if (pt == null || pt.Value == null || pt.Text != ddlPersonToServe.Text)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a person to serve before importing.", "PERSON TO SERVE NEEDED", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            string filename = txtFilename.Text;
            if (string.IsNullOrWhiteSpace(filename))
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a file to attach to this work order.", "FILE IMPORT", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            if (filename.Contains(".exe") || filename.Contains(".com") || filename.Contains(".cmd") || filename.Contains(".msi") || filename.Contains(".bat"))
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("An executable file cannot be stored in the system. Please select a different file.", "FILE IMPORT", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // A fresh service client fetches the next load id before anything is saved; the id
                // goes onto the Attachment and into its default notes.
                int nNextLoadId = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri).GetAttachmentLoadId();
                // A false return means the service answered with a code other than Success;
                // exceptions from reading the file or from the service call go to the catch block.
                if (!AttachFile(filename, nNextLoadId))
                {
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The file could not be stored in the system.", "FILE IMPORT", MessageBoxButtons.OK, RadMessageIcon.Error);
                }

                Cursor.Current = Cursors.Default;

            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Logger.Error(MbUtility.Logit("ATTAB", GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The file could not be imported.", "FILE IMPORT", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // The form closes here in every case, including validation that passed but a save
                // that failed, so the user has to reopen it to try again.
                Close();
            }

        }

        #endregion

        #region LOCAL PROCEDURES

        /// <summary>
        /// Reads the whole file into memory, tries to learn its MIME type by decoding it with
        /// ImageMagick, fills an Attachment from the form's fields and saves it through the
        /// service. Returns true only when the service reports Success.
        /// </summary>
        private bool AttachFile(string sFilename, int nNextLoadId)
        {
            byte[] rawData;
            string mimeType = null;
            var fs = File.OpenRead(sFilename);
            using (var ms = new MemoryStream())
            {
                // SetLength sizes the stream's internal buffer to the file length, so the file is
                // read straight into that buffer. The position stays 0, so ImageMagick decodes
                // from the first byte.
                ms.SetLength(fs.Length);
                fs.Read(ms.GetBuffer(), 0, (int)fs.Length);
                ms.Flush();
                try
                {
                    // Only a file that ImageMagick can decode gets its MIME type here; for any
                    // other file the constructor throws, the catch below swallows it and mimeType
                    // stays null.
                    using (var image = new Image(ms))
                    {
                        mimeType = ImageMagick.MagickFormatInfo.Create(image.Format).MimeType;
                    }
                }
                catch
                {
                    //do nothing with this.  We can still store the file.
                }
                // ToArray copies exactly Length bytes, so the stored data matches the file size.
                rawData = ms.ToArray();
            }
            fs.Close();
            var att = new Attachment
            {
                LoadBy = MbApplication.MUserProfile.UserId.ToString(),
                LoadDate = MbUtility.Nvls(DateTime.Now),
                LoadId = nNextLoadId
            };
            var sExt = Path.GetExtension(sFilename);
            att.FileExtension = sExt;
            if (string.IsNullOrWhiteSpace(mimeType))
            {
                // This fallback runs when decoding gave no type. The extension is passed as both
                // the lookup key and the fallback value: for example, a ".docx" file that fails to
                // decode is looked up by ".docx".
                mimeType = MbMimeTypes.GetMimeTypeOrDefault(sExt, sExt);
            }
            att.MimeType = mimeType;
            // Blank notes are replaced by generated text with the date, time, user name and load
            // id, so every attachment carries some description.
            if (string.IsNullOrWhiteSpace(txtNotes.Text))
                att.Notes = "File Imported on " + DateTime.Now.ToShortDateString() + " " +
                            DateTime.Now.ToShortTimeString() + " by " + MbApplication.MUser.UserName + "[LoadId:" + nNextLoadId.ToString() + "]";
            else
                att.Notes = txtNotes.Text;
            att.RawData = rawData;

            // ReSharper disable once PossibleInvalidOperationException
            att.FileSize = (long)(att.RawData?.Length);
            att.WorkOrderId = _mWorkOrderId;
            att.WorkOrderNumber = _mWorkOrderNumber;
            // SelectedIndex was checked in BtnFileImportClick, so indexing is valid here. The
            // document type name, including any " [Inactive]" suffix, becomes the fallback title.
            var dt = ddlDocumentTypes.Items[ddlDocumentTypes.SelectedIndex].DataBoundItem as DocumentTypeItem;
            string sTitle = "Attachment";
            if (dt != null)
            {
                sTitle = dt.DocType;
                att.DocumentTypeId = dt.DocumentTypeId;
            }
            else
            {
                att.DocumentTypeId = null;
            }

            // Value is boxed, so Equals compares it with a boxed int -1. The sentinel row becomes
            // null, and any other row is unboxed to its id.
            if (ddlPersonToServe.Items[ddlPersonToServe.SelectedIndex].Value.Equals(-1))
            {
                att.PersonToServeId = null;
            }
            else
            {
                att.PersonToServeId = (int)ddlPersonToServe.Items[ddlPersonToServe.SelectedIndex].Value;
            }
            // Title comes from the title box and falls back to the document type name, or to
            // "Attachment" if there is no bound type.
            att.Title = string.IsNullOrWhiteSpace(txtTitle.Text) ? sTitle : txtTitle.Text;

            // Passed by ref, so the service call may write values back into att.
            var retVal = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri).SaveAttachment(ref att);

            return retVal == ProcessOrganizerErrorCode.Success;
        }

        private void FrmFileBatchLoad(object sender, EventArgs e)
        {
            // With no logged-in user, no service client can be built, so the form closes at once.
            if (MbApplication.MUser == null)
            {
                Close();
            }
            else
            {
                Telerik.WinControls.Localization.LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider =
                new MbCustomProvider();
                // Ctrl+Q triggers the same close command as the command bar button.
                cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
                cmdCloseForm.ToolTipText = "Ctrl-q";
                _mbProcess = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                _mListOfDoctypes = _mbProcess.ListDocumentTypes();
                var strStartPath = MbApplication.MUserLocal.DefaultImportDirectory;
                var sMydocs = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // The literal "My Documents" is treated like an unset default and mapped to the
                // Personal special folder path.
                if (strStartPath == null || strStartPath == "My Documents")
                {
                    _mFolderStartPath = sMydocs;
                }
                else
                {
                    _mFolderStartPath = strStartPath;
                }
                PopulateDocumentTypes();
                // The -1 sentinel sorts ahead of the real ids (for example -1, 7, 42), so index 0
                // selects "Applies to all defendants".
                ddlPersonToServe.Items.AddRange(_mPersonToServeList.OrderBy(s => s.Value));
                ddlPersonToServe.SelectedIndex = 0;

            }
        }

        /// <summary>
        /// Marks inactive types, binds the types to the drop-down sorted by name and selects the
        /// first one. It returns false and logs if any step throws; the Load handler ignores that
        /// result.
        /// </summary>
        private bool PopulateDocumentTypes()
        {
            bool bSuccess = true;

            try
            {
                foreach (DocumentTypeItem dt in _mListOfDoctypes)
                {
                    if (!dt.IsActive)
                    {
                        // This changes the shared DocumentTypeItem objects themselves, so the
                        // suffix also appears in the import text check and in the default title.
                        dt.DocType = dt.DocType + " [Inactive]";
                    }
                }

                // Clearing DataSource first makes the drop-down drop the items from any earlier
                // binding before the new sorted sequence is bound.
                ddlDocumentTypes.DataSource = null;
                ddlDocumentTypes.DataSource = _mListOfDoctypes.OrderBy(s => s.DocType);
                ddlDocumentTypes.DisplayMember = "DocType";
                ddlDocumentTypes.ValueMember = "DocumentTypeId";
                // Selecting index 0 throws if the list is empty, and the catch block then logs it.
                ddlDocumentTypes.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                bSuccess = false;
                Logger.Error(MbUtility.Logit("ATTAB", GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }

            return bSuccess;
        }

        #endregion

        #region CONTROL EVENT HANDLERS

        /// <summary>
        /// Bound to the command bar's Close Form button and, through the shortcut set in Load, to
        /// Ctrl+Q.
        /// </summary>
        private void CmdCloseFormClick(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
