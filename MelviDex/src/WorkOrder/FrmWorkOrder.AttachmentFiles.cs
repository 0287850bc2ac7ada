/*
 * Handles the attachment side of the work order form: saving the selected attachment to disk, and
 * moving data between the current attachment and the tab's fields. An image can first be turned
 * into a one-page PDF showing the work order's address, with an optional time stamp.
 * BtnSaveFileClick fetches the attachment by id and may pass it to ConvertImageToPDF. That method
 * swaps the attachment's RawData for the PDF bytes in place, so the later file write saves
 * whichever bytes the attachment then holds. ATTab_UpdateFormFieldsFromInstance and
 * ATTab_UpdateInstanceFromFromFields both work from the shared _mAttabCurrentAttachment, and the
 * first finishes by reloading the document-type dropdown. The constructors set up permissions,
 * keyboard shortcuts, tab focus bounds and library registration.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PDFReportViewer;
using MelviDex.PSClasses;
using MelviDex.ServedByAffidavit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Docking;
using Color = System.Drawing.Color;
using Documents = MelviDex.ServedByAffidavit.Documents;
using ImageData = MelviDex.ServedByAffidavit.ImageData;
using Image = System.Drawing.Image;
using Patagames.Pdf;
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Controls.WinForms;
using Vintasoft.Barcode;
using RadMessageBox = Telerik.WinControls.RadMessageBox;
using PdfPage = PdfSharp.Pdf.PdfPage;

namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : QuataVo
    {
        private readonly StringBuilder _sValidationErrorMessage = new StringBuilder();

        // Work Order Tab variables

        /// <summary>   The autocomplete for the plaintiff. </summary>
        private AutoCompleteStringCollection _mWotabPlaintiffAutocomplete = new AutoCompleteStringCollection();

        /// <summary>   The client for the autocomplete plaintiff. </summary>
        private int _mWotabAutoCompleteForClient = -1;

        /// <summary>   Size of the new row. </summary>
        private readonly int _mWotabNewRowSize = 24;

        /// <summary>   The new row line. </summary>
        private int _mWotabNewRowLine = 2;

        /// <summary>   Options for controlling the woPts. </summary>
        private readonly Hashtable _mWotabPtsPanels = new Hashtable();

        // Service Attempt Tab variables

        /// <summary>   Options for controlling the SA. </summary>
        private readonly Hashtable _mSatabPanels = new Hashtable();

        /// <summary>   Orientation of the image. </summary>
        private int _iOrientationId = 274;
        private PictureBoxSizeMode _curSize = PictureBoxSizeMode.AutoSize;

        /// <summary>
        ///     Attachment Tab button that saves even if the user hasn't copied an image since the original fetch.
        ///     Or, saves out a converted image file format from what is available.
        /// </summary>
        /// <remarks>   2022-04-18. </remarks>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        private void BtnSaveFileClick(object sender, EventArgs e)
        {
            // Stays true unless the user picks a PDF option, so any non-image attachment, such as
            // a PDF or a document, is saved with its own extension.
            var isImage = true;
            // Needs both a loaded attachment and a selected list entry; otherwise the click does
            // nothing.
            if (_mAttabCurrentAttachment == null || lbATAttachments.SelectedIndex == -1) return;
            var attach =
                _mbLookup.GetAttachment(_mAttabCurrentAttachment.AttachmentId);
            // Without raw bytes nothing is offered for saving and no dialog opens.
            if (attach?.RawData != null)
            {
                // Only these image MIME types open the save-as options dialog; every other type
                // goes straight to the file dialog.
                if (attach.MimeType.Contains("png") || attach.MimeType.Contains("jpg") ||
                    attach.MimeType.Contains("jpeg") || attach.MimeType.Contains("bmp") ||
                    attach.MimeType.Contains("gif") || attach.MimeType.Contains("heic"))
                {
                    if (attach.RawData != null)
                    {
                        var saveAsForm = new frmATSaveAs();
                        // Cancelling the options dialog ends the whole save, so no file dialog
                        // appears.
                        if (saveAsForm.ShowDialog(this) == DialogResult.Cancel) return;
                        if (saveAsForm.SaveOptionSelected.Equals("PDF") ||
                            saveAsForm.SaveOptionSelected.Equals("PDFTIMESTAMP"))
                        {
                            isImage = false;
                            // Converts in place: on success the attachment's RawData holds PDF
                            // bytes, so the write below saves the PDF and not the original image.
                            // A failed conversion has shown its error, and nothing is written.
                            if (!ConvertImageToPDF(attach, saveAsForm.SaveOptionSelected)) return;
                        }
                    }
                }

                try
                {
                    // The folder last used for a save is remembered in user settings. If it is
                    // unset or holds the literal "My Documents", the dialog opens in the user's
                    // Personal folder.
                    var targetDir = MbApplication.MUserLocal.DefaultImportDirectory;
                    var homePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (targetDir == null || targetDir == "My Documents")
                    {
                        saveFileDialog1.InitialDirectory = homePath;
                    }
                    else
                    {
                        saveFileDialog1.InitialDirectory = targetDir;
                    }

                    saveFileDialog1.Title = "Save File";
                    if (isImage)
                    {
                        // The stored extension is used with its leading dot, so ".jpg" gives
                        // DefaultExt ".jpg" and the filter "*.jpg".
                        if (!string.IsNullOrEmpty(attach.FileExtension))
                        {
                            var ext = attach.FileExtension;
                            saveFileDialog1.DefaultExt = ext;
                            saveFileDialog1.Filter = $@"Attachment file (*{ext})|*{ext}";
                        }
                        else
                        {
                            // With no stored extension, the first extension known for the MIME
                            // type is used; GetDefaultExtension supplies the fallback.
                            var ext = MbMimeTypes.GetFirstExtensionOrDefault(attach.MimeType,
                                GetDefaultExtension(attach.MimeType));
                            saveFileDialog1.DefaultExt = ext;
                            saveFileDialog1.Filter = $@"Attachment file (*{ext})|*{ext}";
                        }
                    }
                    else
                    {
                        saveFileDialog1.DefaultExt = @".pdf";
                        saveFileDialog1.Filter = @"Attachment file (*.pdf)|*.pdf";
                    }

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        var filePath = saveFileDialog1.FileName;
                        // The chosen file's folder is saved at once, so the next save dialog
                        // starts there even if the write below fails.
                        MbApplication.MUserLocal.DefaultImportDirectory = Path.GetDirectoryName(filePath);
                        MbApplication.MUserLocal.Save();
                        // FileMode.Create replaces any existing file at the chosen path.
                        using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite))
                        {
                            fileStream.Write(attach.RawData, 0, attach.RawData.Length);
                        }
                    }

                    // Runs whether the dialog was confirmed or cancelled, so the form closes once
                    // the application has flagged an exit.
                    if (MbApplication.MbExitApplication) Close();
                }
                catch (Exception ex)
                {
                    // Any failure while picking the path or writing the file is logged under the
                    // ATTAB tag and reported in one generic dialog.
                    Logger.Error(MbUtility.Logit("ATTAB",
                        $@"{GetType().FullName}: {ex.Message}",
                        MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A problem occurred when saving the document.  Please try again or contact your administrator.",
                        @"SAVE ATTACHMENT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
        }

        /// <summary>
        ///     Image to PDF conversion for non-provided or those selected by the user.
        /// </summary>
        /// <remarks>   11/4/2023. </remarks>
        /// <returns>   True if the attachment now holds the PDF, false if the conversion failed. </returns>
        private bool ConvertImageToPDF(Attachment lAttach, string saveOption)
        {
            var dTaken = DateTime.MinValue;
            var hasAcquired = false;
            var timeTaken = string.Empty;
            // "PDFTIMESTAMP" asks for a time on the image and under it; "PDF" converts without
            // one.
            var stampTime = saveOption.Equals("PDFTIMESTAMP");
            Image tmpImage = null;
            try
            {
                using (var ms = new MemoryStream(lAttach.RawData))
                {
                    // HEIC data is converted to a JPEG image first; every other type is loaded
                    // directly from the bytes.
                    if (lAttach.MimeType.Contains("heic"))
                        tmpImage = ConvertHeicToJpeg(ms);
                    else
                        tmpImage = Image.FromStream(ms);

                    if (stampTime)
                    {
                        System.Drawing.Imaging.PropertyItem dateTaken = null;
                        try
                        {
                            // Reads the image's 0x9003 property, which is parsed below as a
                            // colon-separated date-time. GetPropertyItem throws when the image
                            // lacks that property, and the catch falls back to the person-served
                            // record.
                            dateTaken = tmpImage.GetPropertyItem(0x9003);
                        }
                        catch (Exception)
                        {
                            // The person-served list is loaded on first use, then matched on the
                            // attachment's PersonToServeId. SingleOrDefault throws if more than
                            // one entry matches, and the outer catch reports that as a failed
                            // save.
                            if (_mSatabPersonServedList == null)
                                _mbWorkOrder.LoadPersonServed(ref _mSatabPersonServedList, MbApplication.MUser.SecurityClientId, _mInstanceWorkOrder.WorkOrderId.Value);
                            var pserved = _mSatabPersonServedList?.PersonServed.SingleOrDefault(s => s.PersonToServeId == lAttach.PersonToServeId);
                            if (pserved != null)
                            {
                                // The service date and time strings are joined and parsed
                                // together; hasAcquired is set only when the record has a service
                                // date-time and the joined text parses.
                                if (pserved.ServiceDateTime.HasValue && DateTime.TryParse($"{pserved.ServiceDate} {pserved.ServiceTime}", out dTaken))
                                {
                                    hasAcquired = true;
                                }
                            }
                        }

                        // && binds tighter than ||, so this holds for the fallback date, or for a
                        // present, non-empty image property.
                        if (hasAcquired || dateTaken?.Value != null && dateTaken.Value.Length > 0)
                        {
                            if (!hasAcquired)
                            {
                                // The last byte of the property value is dropped, so only the date
                                // text reaches the exact parse.
                                timeTaken = Encoding.UTF8.GetString(dateTaken.Value, 0, dateTaken.Value.Length - 1);

                                // For example, an image time of 14:30:00 is shown as 02:30 PM in
                                // MM/dd/yyyy form. If the text doesn't match the pattern,
                                // timeTaken becomes null and no stamp is drawn, either on the
                                // image or under it.
                                timeTaken = DateTime.TryParseExact(timeTaken, "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture,
                                    DateTimeStyles.None, out dTaken)
                                    ? dTaken.ToString("MM/dd/yyyy hh:mm tt")
                                    : null;
                            }
                            else
                            {
                                timeTaken = dTaken.ToString("MM/dd/yyyy hh:mm tt");
                            }

                            // An indexed-colour image (a GIF) can't be drawn on, so its stamp
                            // goes on a full-colour copy.
                            if (timeTaken != null && (tmpImage.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0)
                                tmpImage = new Bitmap(tmpImage);
                            // The stamp sits in the bottom-right corner, placed from its measured
                            // size. A black copy is drawn 2 pixels right and down, then the orange
                            // text on top, which gives a shadow.
                            if (timeTaken != null)
                            using (var g = Graphics.FromImage(tmpImage))
                            {
                                // The font is one inch tall, so the stamp's pixel size follows the
                                // image's resolution, not the PDF page.
                                using (var font = new Font("Arial", 1, GraphicsUnit.Inch))
                                {
                                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                    var sizef = g.MeasureString(timeTaken, font);
                                    g.DrawString(timeTaken, font, Brushes.Black, tmpImage.Width - sizef.Width + 2,
                                        tmpImage.Height - sizef.Height + 2);
                                    g.DrawString(timeTaken, font, Brushes.Orange, tmpImage.Width - sizef.Width,
                                        tmpImage.Height - sizef.Height);
                                }
                            }
                        }
                    }

                    // The image is scaled so its longer side is at most 500 points, keeping its
                    // aspect ratio. For example, 1000x750 becomes 500x375 and 600x1200 becomes
                    // 250x500, while 400x300 is left as it is.
                    double ratio = (double)tmpImage.Width / tmpImage.Height;
                    double rtTratio = (double)tmpImage.Height / tmpImage.Width;
                    var newWidth = tmpImage.Width;
                    var newHeight = tmpImage.Height;
                    if (tmpImage.Width > 500 || tmpImage.Height > 500)
                    {
                        // A square image takes this branch, so both of its sides become 500.
                        if (tmpImage.Width >= tmpImage.Height)
                        {
                            newWidth = 500;
                            newHeight = (int)(500 * rtTratio);
                        }
                        else
                        {
                            newHeight = 500;
                            newWidth = (int)(500 * ratio);
                        }
                    }

                    // Create a new PDF document/page and draw the image.
                    // PDFsharp finds no system fonts under Mono; its failsafe resolver gives the text below a font.
                    if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null) PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
                    // The PDF always has one page: address lines at the top, the image below them,
                    // and the time text, if there is one, under the image.
                    var doc = new PdfSharp.Pdf.PdfDocument();
                    var gfx = XGraphics.FromPdfPage(doc.AddPage());
                    // "??" stands in for the state when the work order's StateId has no match in
                    // the loaded states list.
                    var state = "??";
                    var stateItem = _mWotabLkupLstStates.FirstOrDefault(s => s.StateId == _mInstanceWorkOrder.StateId);
                    if (stateItem != null)
                    {
                        state = stateItem.StateAbbr;
                    }

                    // DrawText's return value is passed as the y of the next call, so each line
                    // starts below the one before. The heading sits at x 25 and the address lines
                    // are indented to 35.
                    int yvalue = DrawText(gfx, "Address:", 25, 25);
                    yvalue = DrawText(gfx, _mInstanceWorkOrder.Address ?? "", 35, yvalue);
                    if (!string.IsNullOrWhiteSpace(_mInstanceWorkOrder.AddressAdditional))
                        yvalue = DrawText(gfx, _mInstanceWorkOrder.AddressAdditional, 35, yvalue);
                    // Builds the "City, ST Zip" line; an unmatched state gives "City, ?? Zip".
                    yvalue = DrawText(gfx, _mInstanceWorkOrder.City + ", " + state +
                                           " " +
                                           _mInstanceWorkOrder.ZipCode, 35, yvalue);
                    var tmpImageStream = new System.IO.MemoryStream();
                    // The image, possibly stamped or redrawn as full colour, is written to PNG
                    // bytes before PDFsharp places it at the scaled size under the address.
                    tmpImage.Save(tmpImageStream, System.Drawing.Imaging.ImageFormat.Png);
                    gfx.DrawImage(XImage.FromStream(tmpImageStream), 25, yvalue, newWidth, newHeight);
                    // Written 50 points below the image's bottom edge, and only when a stamp was
                    // asked for and a time was found.
                    if (stampTime && timeTaken != null) DrawText(gfx, timeTaken ?? "", 25, 50 + yvalue + newHeight);
                    using (var pdfStream = new MemoryStream())
                    {
                        doc.Save(pdfStream);
                        // Replaces the caller's attachment bytes with the PDF in place; the
                        // caller's write relies on this.
                        lAttach.RawData = pdfStream.ToArray();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Every conversion failure, such as unreadable image data, a person-served lookup
                // error or a PDF error, is logged and shown here. The method then returns false,
                // and the caller writes nothing.
                Logger.Error(MbUtility.Logit("ATTAB", $@"{GetType().FullName}: {ex.Message}",
                    MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("A problem occurred when saving the document.  Please try again or contact your administrator.",
                    "SAVE ATTACHMENT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                return false;
            }
        }

        /// <summary>   Loads and select document types. </summary>
        /// <remarks>   2022-04-18. </remarks>
        /// <param name="pRefreshLookups">                  True to refresh lookups. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        private bool LoadAndSelectDocumentTypes(bool pRefreshLookups)
        {
            // Goes false when the attachment's document type has no entry in the list, or when an
            // exception occurs.
            var result = true;
            try
            {
                // The list is fetched again when the dropdown is empty, the cached list is
                // missing, or the caller asks for a refresh; otherwise the cached list is rebound.
                if (ddlATDocumentType.Items == null || ddlATDocumentType.Items.Count == 0 || _mAttabDocumentTypeLst == null ||
                    pRefreshLookups)
                {
                    _mAttabDocumentTypeLst = _mbLookup.ListDocumentTypes();
                    // Adds a blank choice with id -1. ATTab_UpdateInstanceFromFromFields turns a
                    // selected -1 back into a null DocumentTypeId.
                    var nullDocument = new DocumentTypeItem
                    {
                        DocType = "",
                        DocumentTypeId = -1,
                        IsActive = true
                    };
                    _mAttabDocumentTypeLst.Add(nullDocument);

                    // The " [Inactive]" suffix is added only to a newly fetched list, so rebinding
                    // the cached list doesn't add it twice.
                    foreach (var documentType in _mAttabDocumentTypeLst)
                        if (!documentType.IsActive)
                            documentType.DocType += @" [Inactive]";
                }

                // Clears the old binding before the member names are set and a new source is
                // bound.
                ddlATDocumentType.DataSource = null;
                ddlATDocumentType.DisplayMember = "DocType";
                ddlATDocumentType.ValueMember = "DocumentTypeId";
                if (_mAttabCurrentAttachment != null && _mAttabCurrentAttachment.DocumentTypeId.HasValue)
                {
                    var item = _mAttabDocumentTypeLst.Find(s =>
                        s.DocumentTypeId == _mAttabCurrentAttachment.DocumentTypeId.Value);
                    if (item != null)
                    {
                        // If the attachment's type is inactive, the full list is bound so that its
                        // own entry can still be shown and selected; otherwise only active types
                        // are offered. Sorting by name puts the blank entry first.
                        ddlATDocumentType.DataSource = item.IsActive
                            ? _mAttabDocumentTypeLst.Where(s => s.IsActive).OrderBy(s => s.DocType)
                            : _mAttabDocumentTypeLst.OrderBy(s => s.DocType);
                        Debug.Assert(ddlATDocumentType.Items != null, "ddlATDocumentType.Items != null");
                        // The items are searched by value and the first match is selected.
                        foreach (var pI in ddlATDocumentType.Items)
                        {
                            if ((int) pI.Value != _mAttabCurrentAttachment.DocumentTypeId.Value) continue;
                            pI.Selected = true;
                            break;
                        }
                    }
                    else
                    {
                        // The dropdown is left empty and the user is warned when the saved type id
                        // is in no entry of the list.
                        ddlATDocumentType.DataSource = null;
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("The document type assigned to this attachment no longer exists.  Data is in an incomplete state. Please contact the administrator.",
                            "DOCUMENT TYPE MISSING", MessageBoxButtons.OK, RadMessageIcon.Error);
                        result = false;
                    }
                }
                else
                {
                    // With no current attachment, or one with no type, only active types are
                    // offered and nothing is preselected.
                    ddlATDocumentType.DataSource = _mAttabDocumentTypeLst.Where(s => s.IsActive).OrderBy(s => s.DocType);
                }
            }
            catch (Exception ex)
            {
                result = false;
                // Exceptions are only logged here; callers see only the false result.
                Logger.Error(MbUtility.Logit("ATTAB", $@"{GetType().FullName}: {ex.Message}",
                    MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }

            return result;
        }

        /// <summary>   Attachment Tab - Updates the Form Fields from Instance. </summary>
        /// <remarks>   2022-04-18. </remarks>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        private bool ATTab_UpdateFormFieldsFromInstance()
        {
            // With no current attachment, the tab is cleared and disabled, and this counts as
            // success.
            if (_mAttabCurrentAttachment == null)
            {
                AtClearWorkOrderFieldsAndForm();
                AtDisableFields();
                return true;
            }

            // The person-to-serve choice applies only to an attachment linked to a work order.
            // Without one, the dropdown is emptied and disabled.
            if (_mAttabCurrentAttachment.WorkOrderNumber != null)
            {
                txtATWorkOrderNumber.Text = _mAttabCurrentAttachment.WorkOrderNumber.Value.ToString();
                // The selection is cleared first, so an attachment with no PersonToServeId, or an
                // id not in the list, shows nothing selected.
                ddlATPersonToServe.SelectedIndex = -1;
                if (_mAttabCurrentAttachment.PersonToServeId != null)
                {
                    if (ddlATPersonToServe.Items != null)
                        foreach (var pI in ddlATPersonToServe.Items)
                        {
                            if ((int) pI.Value != _mAttabCurrentAttachment.PersonToServeId.Value) continue;
                            pI.Selected = true;
                            break;
                        }
                }
            }
            else
            {
                txtATWorkOrderNumber.Text = "";
                ddlATPersonToServe.DataSource = null;
                ddlATPersonToServe.Items.Clear();
                ddlATPersonToServe.Enabled = false;
            }

            txtATTitle.Text = _mAttabCurrentAttachment.Title;
            txtATNotes.Text = _mAttabCurrentAttachment.Notes;
            // The preview refreshes before the document types load, so a missing document type
            // still leaves the preview and text fields filled in.
            AtPreviewAttachment();


            // The overall result is the result of the document-type load, which is false only when
            // the type is missing or an error occurs.
            return LoadAndSelectDocumentTypes(false);
        }

        /// <summary>   Attachment Tab - Updates the Instance from from fields. </summary>
        /// <remarks>   2022-04-18. </remarks>
        private void ATTab_UpdateInstanceFromFromFields()
        {
            // Only an existing attachment can be edited here; calling this with none throws
            // instead of creating one.
            if (_mAttabCurrentAttachment == null)
                throw new MbException("New Attachments are not possible on this page.");

            _mAttabCurrentAttachment.Title = txtATTitle.Text;
            _mAttabCurrentAttachment.Notes = txtATNotes.Text;
            // A missing selection and the -1 choice both store a null PersonToServeId.
            if (ddlATPersonToServe.SelectedItem != null && ddlATPersonToServe.SelectedIndex != -1 &&
                (int) ddlATPersonToServe.SelectedValue != -1)
                _mAttabCurrentAttachment.PersonToServeId = (int) ddlATPersonToServe.SelectedValue;
            else
                _mAttabCurrentAttachment.PersonToServeId = null;

            // The blank document-type entry (-1) stores null instead of an id.
            if (ddlATDocumentType.SelectedItem != null && (int) ddlATDocumentType.SelectedValue != -1)
                _mAttabCurrentAttachment.DocumentTypeId = (int) ddlATDocumentType.SelectedValue;
            else
                _mAttabCurrentAttachment.DocumentTypeId = null;
        }

        /// <summary>
        /// The default constructor runs first. This one then records the id and sets the flag that
        /// requests a preload of that work order.
        /// </summary>
        public FrmWorkOrder(int pWorkOrderId) : this()
        {
            _mPreLoadWorkOrderId = pWorkOrderId;
            _bPreLoad = true;
        }

        /// <summary>   Default constructor. </summary>
        /// <remarks>   2022-04-18. </remarks>
        public FrmWorkOrder()
        {
            // The start time is taken before any component or library setup runs.
            _mStartTime = DateTime.Now;
            // Must run before the setup below, which uses the designer-created controls.
            InitializeComponent();
            // Initializes the Pdfium library before the form's PDF controls are set up below.
            PdfCommon.Initialize("YOUR_PDFIUM_LICENSE_KEY", null, null);
            MbguiRadioButton.NoFocusColor = Color.White;


            // Each permission is granted only when the user's activity list holds the matching
            // code; a missing code leaves that action off.
            var activity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-CLIENT");
            _mWotabCanAddLawFirm = activity != null;
            activity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-CLIENT");
            _mWotabCanEditLawFirm = activity != null;
            activity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-PS");
            _mWotabCanAddProcessServer = activity != null;
            activity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-CT");
            _mWotabCanAddCourt = activity != null;
            //
            cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdCloseForm.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";
            cmdFind.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.F));
            cmdFind.ToolTipText = "Ctrl-f";
            cmdNew.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdNew.ToolTipText = "Ctrl-n";
            cmdPrintWO.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.P));
            cmdPrintWO.ToolTipText = "Ctrl-P";
            cmdNextWorkOrder.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Right));
            cmdNextWorkOrder.ToolTipText = "Ctrl-<right arrow>";
            cmdPreviousWorkOrder.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Left));
            cmdPreviousWorkOrder.ToolTipText = "Ctrl-<left arrow>";

            //
            _mctlWoFirstControl = ddlLawFirm;
            // These fields record the first and, where set, last controls of each tab; the Service
            // Attempt tab records only its first control.
            _mctlWoLastControl = ddlTimezone;
            _mctlSaFirstControl = ddlSAServiceType;
            _mctlAtFirstControl = lbATAttachments;
            _mctlAtLastControl = poPdfToolbar1;
            // Runs after InitializeComponent and the permission flags are set.
            InitializeWorkOrderTab();
            // The barcode reader is registered with MbBarcode.RegData as the form's last setup
            // step.
            BarcodeGlobalSettings.RegisterBarcodeReader("Dana Whitfield", "dana.whitfield@licensee.example", MbBarcode.RegData);
        }
    }
}
