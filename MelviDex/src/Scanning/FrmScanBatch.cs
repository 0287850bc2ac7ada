/*
 * Lets the signed-in user pick a TWAIN scanner and a quality preset, then scans a batch of pages
 * and uploads each page as a one-page PDF attachment, with every page tied to one load id. On load
 * the form builds two service clients from the current user's credentials and fetches the document
 * types. It opens the device manager only long enough to fill both drop-downs from stored
 * defaults. The scan handler reopens the manager, finds the chosen device by product name, applies
 * page size, pixel type, resolution and feeder settings, then loops over modal acquisition. Each
 * page passes through GetPdfFromLastImageScanned, ExtractBarCodeFromScannedImage and
 * SaveScannedImage, and the chosen device and quality are saved back to the user's local settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vintasoft.Twain;
using System.IO;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using Telerik.WinControls.UI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using PdfSharp.Pdf;
using System.Drawing.Imaging;
using System.Drawing;
using RenneTro.ProcessOrganizer.DRARIRIX;
using PdfSharp.Drawing;
using MelviDex.PSClasses;
using Telerik.WinControls;


namespace MelviDex.Scanning
{

    public partial class FrmScanBatch : QuataVo
    {
        /// <summary>
        /// Created once in the constructor and opened only around each use: on load to list
        /// devices, and in the scan handler until CloseDeviceAndDeviceManager closes it.
        /// </summary>
        private readonly DeviceManager _mDeviceManager;
        /// <summary>
        /// Presets bound to ddlQuality; the scan handler looks up the selected preset here by Id to
        /// get pixel type and resolution.
        /// </summary>
        private List<MbScannerQuality> _mQuality;
        /// <summary>
        /// Fetched once on load and passed to barcode parsing for every page, so the barcode can be
        /// resolved to a document type id and name.
        /// </summary>
        List<DocumentTypeItem> _mListOfDoctypes;
        /// <summary>
        /// Built on load from the current user's credentials; supplies document types and the batch
        /// load id, and saves each attachment.
        /// </summary>
        RalsaRex _mbProcess;
        /// <summary>
        /// Used only in SaveScannedImage, to turn a barcode's work order number into an id and to
        /// check the user's access to its attachments.
        /// </summary>
        MbWorkOrder _mbWorkOrder;
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registers the barcode and TWAIN libraries before InitializeComponent and before the
        /// DeviceManager is created, then binds keyboard shortcuts to the two toolbar buttons.
        /// </summary>
        public FrmScanBatch()
        {
            Vintasoft.Barcode.BarcodeGlobalSettings.RegisterBarcodeReader("John Smith", "john.smith@licensee.example", MbBarcode.RegData);
            TwainEnvironment.Register("John Smith", "john.smith@licensee.example", MbScanner.RegData);
            InitializeComponent();

            _mDeviceManager = new DeviceManager(this);
            cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdCloseForm.ToolTipText = "Ctrl-q";
            cmdScanBatch.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.I));
            cmdScanBatch.ToolTipText = "Ctrl-i";
        }
        //Events
        private void FrmScanBatchLoad(object sender, EventArgs e)
        {
            // Every later step dereferences MUser, so with no signed-in user the form closes
            // before building clients or touching the scanner.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }
            Telerik.WinControls.Localization.LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            //Close Form
            cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));

            cmdScanBatch.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.B));
            _mbProcess = new RalsaRex(
                 MbApplication.MUser.UserName,
                 MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId,
                MbGlobals.Mbserveruri
             );
            _mbWorkOrder=  new MbWorkOrder(
               MbApplication.MUser.UserName,
               MbApplication.MUser.UserPassword,
              MbApplication.MUser.SecurityClientId,
              MbGlobals.Mbserveruri
             );
            _mListOfDoctypes = _mbProcess.ListDocumentTypes();

            _mQuality = MbGlobals.GetScannerQuality();
            // The data source is cleared before DisplayMember and ValueMember are set and the list
            // is rebound, so each item shows the preset Name and carries its Id as the value.
            ddlQuality.DataSource = null;
            ddlQuality.DisplayMember = "Name";
            ddlQuality.ValueMember = "Id";
            ddlQuality.DataSource = _mQuality;

            
             // If the device manager cannot open, the message is shown and the method returns, so
             // the device list stays empty and no default device or quality is selected.
             try
             {
                 _mDeviceManager.Open();
             }
             catch (TwainDeviceManagerException ex1)
             {
                 var msg = ex1.Message;
                 RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(msg, "Open Device Manager Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                 return;
             }
             // Devices can only be listed while the manager is open, so both lists are filled
             // before it is closed again; the scan handler reopens it.
             LoadAndSelectDefaultDevice();
             LoadAndSelectDefaultQuality();
             _mDeviceManager.Close();
        }

        /// <summary>
        /// A stored value of "Default" selects the first preset. Any other value is compared as a
        /// string with each item's Id, e.g. a stored "3" selects the preset whose Id is 3. A null
        /// value or no match leaves the selection unchanged.
        /// </summary>
        private void LoadAndSelectDefaultQuality()
        {

            if (MbApplication.MUserLocal.DefaultScanQuality != null)
            {
                if (MbApplication.MUserLocal.DefaultScanQuality.Equals("Default"))
                {
                    this.ddlQuality.SelectedIndex = 0;
                    return;
                }
                foreach (RadListDataItem item in ddlQuality.Items)
                {

                    // The stored quality is the Id written as text by the scan handler, so the
                    // item value is converted to a string before comparing.
                    if (item.Value.ToString().Equals(MbApplication.MUserLocal.DefaultScanQuality))
                    {

                        item.Selected = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the device list from the open manager and selects the user's stored scanner,
        /// falling back to the manager's current device.
        /// </summary>
        private void LoadAndSelectDefaultDevice()
        {
            ddlDevices.Items.Clear();
            for (int i = 0; i < _mDeviceManager.Devices.Count; i++)
            {
                DeviceInfo deviceInfo = _mDeviceManager.Devices[i].Info;
                // The displayed text adds the TWAIN version, e.g. "Scanner A [TWAIN 2.1]", but the
                // value is the bare product name. The stored default and the scan handler both
                // match on that name.
                ddlDevices.Items.Add(new RadListDataItem(
                    deviceInfo.ProductName + " [TWAIN " + deviceInfo.TwainVersion + "]", deviceInfo.ProductName));
            }

            // A null stored name, the value "Default", or a name matching no listed device all
            // fall back to the manager's CurrentIndex.
            if (MbApplication.MUserLocal.DefaultScannerName != null && !MbApplication.MUserLocal.DefaultScannerName.Equals("Default"))
            {
                bool setDefaultScanner = false;
                foreach (RadListDataItem item in ddlDevices.Items)
                {
                    if (item.Value.Equals(MbApplication.MUserLocal.DefaultScannerName))
                    {
                        item.Selected = true;
                        setDefaultScanner = true;
                        break;
                    }
                }
                if (setDefaultScanner == false)
                {
                    this.ddlDevices.SelectedIndex = _mDeviceManager.Devices.CurrentIndex;
                }
            }
            else
            {
                this.ddlDevices.SelectedIndex = _mDeviceManager.Devices.CurrentIndex;
            }
        }

        /// <summary>
        /// Runs a full batch. It resolves and configures the device and reserves a load id, then
        /// acquires pages until the scan ends or a page fails, and finally shows the results for
        /// that load id.
        /// </summary>
        private void CmdScanBatchClick(object sender, EventArgs e)
        {
            // Declared outside the try so the outer catch can pass it to
            // CloseDeviceAndDeviceManager; it is still null if the failure happens before a device
            // is matched.
            Device mDevice = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The selected value is the product name, or null if nothing is selected. It is
                // stored as the default now and persisted by the Save call further down.
                var selectedDeviceName = ddlDevices.SelectedValue?.ToString();

                MbApplication.MUserLocal.DefaultScannerName = selectedDeviceName;

                _mDeviceManager.Open();
                for (int i = 0; i < _mDeviceManager.Devices.Count; i++)
                {
                    DeviceInfo deviceInfo = _mDeviceManager.Devices[i].Info;
                    // Matching ignores case and takes the first device with that product name.
                    // CurrentIndex is updated so the next load selects the same device.
                    if (string.Equals(selectedDeviceName, deviceInfo.ProductName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        _mDeviceManager.Devices.CurrentIndex = i;
                        mDevice = _mDeviceManager.Devices[i];
                        break;
                    }
                }


                if (mDevice == null)
                {
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                         "Device could not be retrieved.  " +
                         "Please try again on contact the administrator.",
                         "SCANNER MISSING",
                         MessageBoxButtons.OK,
                         RadMessageIcon.Exclamation);
                    return;
                }
                try
                {
                    // Memory transfer hands pages to the application without a file. The driver's
                    // own dialog is hidden, so only the settings applied here are used.
                    mDevice.TransferMode = TransferMode.Memory;
                    mDevice.ShowUI = false;
                    mDevice.DisableAfterAcquire = true;
                    mDevice.Open();

                    // The page size is set only when the device reports the supported-sizes
                    // capability.
                    if (mDevice.Capabilities.Find(DeviceCapabilityId.ICapSupportedSizes) != null)
                    {
                        mDevice.PageSize = PageSize.USLetter;
                    }

                    // The selected item's value is the preset Id bound in the load handler; the
                    // preset is looked up by that Id.
                    MbScannerQuality mQuality = _mQuality.SingleOrDefault(s => s.Id == (int)ddlQuality.SelectedItem.Value);

                    if (mQuality!=null)
                    {
                        // Stored as text, which is the form LoadAndSelectDefaultQuality compares
                        // against on the next load.
                        MbApplication.MUserLocal.DefaultScanQuality=mQuality.Id.ToString();

                        if (mDevice.Capabilities.Find(DeviceCapabilityId.ICapPixelType) != null)
                        {
                            mDevice.PixelType = mQuality.ColorDepth;
                        }
                        mDevice.SetResolution(mQuality.ResolutionX, mQuality.ResolutionY);


                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                              "Quality Settings are missing.  "+
                              "Please try again on contact the administrator.",
                             "SCANNER QUALITY MISSING",
                             MessageBoxButtons.OK,
                             RadMessageIcon.Exclamation);
                        return;
                    }
                    // With a feeder present, a transfer count of -1 asks TWAIN for as many pages
                    // as the feeder holds instead of a fixed number.
                    if (mDevice.Capabilities.Find(DeviceCapabilityId.CapFeederEnabled) != null && mDevice.FeederPresent)
                    {
                        mDevice.DocumentFeeder.Enabled = true; 
                        mDevice.XferCount = -1;
                    }
                }
                catch
                {

                }

                // Persists the device name and quality Id set above, so the next load preselects
                // them.
                MbApplication.MUserLocal.Save();

                // One load id groups every page of this batch. It is passed to each save and to
                // the results form.
                int mNNextLoadId = _mbProcess.GetAttachmentLoadId();
                bool mBError = false;
                AcquireModalState mState;
                
                // Each AcquireModal call returns one state. Pages are processed on ImageAcquired,
                // and the end states close the device. The loop stops when the state is None or a
                // page sets the error flag.
                do
                {
                    mState = mDevice.AcquireModal();
                    
                    switch (mState)
                    {
                        case AcquireModalState.ImageAcquired:
                            PdfDocument doc = null;
                            try
                            {
                                // The driver's PDF of the page is kept as the default upload. The
                                // bitmap is taken separately so the barcode can be read from it.
                                MemoryStream doOrigPdf = GetPdfFromLastImageScanned(mDevice);
                                Bitmap bmScannedImage = mDevice.AcquiredImages.Last.GetAsBitmap();
                                var barCode = ExtractBarCodeFromScannedImage(bmScannedImage);
                                bool cleanMemoryStream = false;
                                /*clean or black an white all images set to be bitonal gray scale or color*/
                                if (mDevice.Capabilities.Find(DeviceCapabilityId.ICapPixelType) != null)
                                {
                                    // A bitonal conversion is made for any non-BW pixel type, or
                                    // for BW above 200 dpi. For example, gray at 150 dpi converts,
                                    // BW at 300 dpi converts, and BW at 200 dpi keeps the
                                    // original. A device without the pixel-type capability always
                                    // keeps the original PDF.
                                    cleanMemoryStream = (mDevice.PixelType != PixelType.BW || mDevice.PixelType == PixelType.BW && mDevice.Resolution.Horizontal > 200);
                                }
                                if (cleanMemoryStream)
                                {
                                    // The page is reduced to black and white at 200 by 200 dpi,
                                    // which then replaces the driver's PDF.
                                    Bitmap bm = MbImageConvertor.ConvertToBitonal(bmScannedImage, 200f, 200f);
                                    if (doOrigPdf != null)
                                    {
                                        doOrigPdf.Close();
                                        doOrigPdf = new System.IO.MemoryStream();
                                        //Save new pdf for attachment
                                        doc = new PdfDocument();
                                        doc.Pages.Add(new PdfPage());

                                        XGraphics xgraph = XGraphics.FromPdfPage(doc.Pages[0]);
                                        xgraph.SmoothingMode = XSmoothingMode.HighQuality; // best quality

                                        System.IO.MemoryStream ms = new System.IO.MemoryStream();
                                        bm.Save(ms, ImageFormat.Bmp);

                                        XImage wImage = XImage.FromStream(ms);
                                        // The image's physical size in inches is pixels divided by
                                        // dpi, e.g. 1700 px at 200 dpi is 8.5 in. Each scale is
                                        // the page size divided by the image size. Below 1 in
                                        // either direction, the smaller scale is applied so the
                                        // whole image fits the page. An 8.5 by 14 in image on an
                                        // 8.5 by 11 in page gives 11/14, about 0.79.
                                        var horizonalWidth = wImage.PixelWidth / wImage.HorizontalResolution;
                                        var verticalHeight = wImage.PixelHeight / wImage.VerticalResolution;
                                        //print ratio check to determine orientation
                                        var pageHeightScale = (doc.Pages[0].Height.Inch / verticalHeight);
                                        var pageWidthScale = (doc.Pages[0].Width.Inch / horizonalWidth);
                                        //Enlarge an Image for Portrait mode              
                                        if (pageHeightScale < (double)1 || pageWidthScale < (double)1)
                                        {
                                            xgraph.ScaleTransform(Math.Min(pageHeightScale, pageWidthScale));
                                        }
                                        xgraph.DrawImage(wImage, 0, 0);

                                        doc.Save(doOrigPdf, false);

                                        doc.Close();
                                    }
                                }
                                // A failed save, including a refused work order, closes the
                                // scanner and sets the flag that ends the loop.
                                if (!SaveScannedImage(mNNextLoadId, doOrigPdf, barCode))
                                {
                                    CloseDeviceAndDeviceManager(_mDeviceManager, mDevice);
                                    mBError = true;
                                }
                               
                            }
                            catch (Exception ex)
                            {
                                // Any exception while handling a page is logged and ends the batch
                                // after this page.
                                mBError = true;
                                Logger.Error(MbUtility.Logit("GETDATA", GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                                doc?.Clone();
                            }
                            break;
                        case AcquireModalState.ScanCompleted:
                            // Scan completed, failed and canceled all close the device and
                            // manager. The loop itself ends only when AcquireModal reports None.
                            CloseDeviceAndDeviceManager(_mDeviceManager, mDevice);
                            break;
                        case AcquireModalState.ScanFailed:
                            CloseDeviceAndDeviceManager(_mDeviceManager, mDevice);
                            break;
                        case AcquireModalState.ScanCanceled:
                            CloseDeviceAndDeviceManager(_mDeviceManager, mDevice);
                            break;
                    }
                } while (mState != AcquireModalState.None && !mBError);
                Cursor.Current = Cursors.Default;
                // The results form is shown whether the loop ended normally or on a page error, so
                // pages saved before the error can still be reviewed.
                using (var frm = new FrmAttachmentResults(mNNextLoadId))
                    frm.ShowDialog();
                //Finished
             
            }
            catch (Exception ex1)
            {
                var msg = ex1.Message;
                Logger.Error(MbUtility.Logit("GETDATA", GetType().FullName + ": " + msg, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                // Closes whatever was opened before the failure; mDevice may still be null here.
                CloseDeviceAndDeviceManager(_mDeviceManager, mDevice);
                Cursor.Current = Cursors.Default;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "A problem has occurred during scanning.  " +
                    "Check your scanner and try again.  "+
                    "If the error persists, please contact your administrator. ",
                 "Open Device Manager Error",
                 MessageBoxButtons.OK,
                 RadMessageIcon.Error);
                return;
            }
            finally
            {
                // The wait cursor is reset on every exit path, including the early returns.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Looks only for Code39 in all four directions and expects one barcode. A read exception
        /// is logged and treated as no barcode. The method returns the first barcode's text, or
        /// null if none is found.
        /// </summary>
        private static string ExtractBarCodeFromScannedImage(Bitmap bm)
        {
            var reader = new Vintasoft.Barcode.BarcodeReader
            {
                Settings =
                    {
                        ScanBarcodeTypes = Vintasoft.Barcode.BarcodeType.Code39,
                        ScanDirection = Vintasoft.Barcode.ScanDirection.LeftToRight | Vintasoft.Barcode.ScanDirection.RightToLeft | Vintasoft.Barcode.ScanDirection.TopToBottom | Vintasoft.Barcode.ScanDirection.BottomToTop,
                        ScanInterval = 5,
                        ExpectedBarcodes = 1,
                        AutomaticRecognition=true
                    }
            };

            Vintasoft.Barcode.IBarcodeInfo[] barcodes = null;
            string barcode;
            try
            {
                barcodes = reader.ReadBarcodes(bm);
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("GETDATA", "ExtractBarCodeFromScannedImage: " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            if (barcodes == null || barcodes.Length < 1)
            {
                return null;
            }
            barcode = barcodes[0].ToString();
            return barcode;
        }

        /// <summary>
        /// Configures the acquired-images collection for single-page, PDF/A output with Fax4
        /// compression. Only the last acquired image is written into a new memory stream. The
        /// caller later calls ToArray on it, which returns the whole buffer whatever the stream
        /// position.
        /// </summary>
        private static MemoryStream GetPdfFromLastImageScanned(Device lDevice)
        {
            //Save images as pdf in memory
            lDevice.AcquiredImages.PdfMultiPage = false;
            lDevice.AcquiredImages.PdfACompatible = true;
            lDevice.AcquiredImages.PdfDocumentInfo.Author = "Process Organizer";
            lDevice.AcquiredImages.PdfDocumentInfo.Title = "Scanned Document";
            lDevice.AcquiredImages.PdfImageCompression = PdfImageCompression.Fax4; 
            lDevice.AcquiredImages.JpegQuality = 90;
            var pdfOrigImage = new System.IO.MemoryStream();
            lDevice.AcquiredImages.Last.SaveToStream(pdfOrigImage, ImageFileFormat.Pdf);
            return pdfOrigImage;
        }        

        /// <summary>
        /// Builds a PDF attachment under the batch load id. A parsed barcode fills the work order,
        /// person, document type and title; otherwise the title is "Attachment". It returns true
        /// only when the service reports no error, and a refused work order or any exception
        /// returns false, which stops the batch.
        /// </summary>
        private bool SaveScannedImage(int pNNextLoadId, MemoryStream pMPdf, string pBarcode)
        {
            bool returnVal = false;

            bool bSaveAttachment = true;

            try
            {
                var mAttachment= new Attachment()
                {
                    LoadBy = MbApplication.MUserProfile.UserId.ToString(),
                    LoadDate = MbUtility.Nvls(DateTime.Now),
                    LoadId = pNNextLoadId,
                    MimeType = "application/pdf",
                    FileExtension = ".pdf",
                    Notes =
                        "Scanned by " + MbApplication.MUser.UserName + " on  " + DateTime.Now + " under load id " +
                        pNNextLoadId,
                    RawData = pMPdf.ToArray(),
                    
                };
                // The size is the raw byte count, or 0 if no data.
                mAttachment.FileSize = mAttachment.RawData?.Length ?? 0;
                if (pBarcode != null)
                {
                    int? workOrderNumber = null;
                    int? pPersonToServeId = null;
                    int? pDocumentTypeId = null;
                    string pDocumentName = null;
                    // The parser fills the four values through ref parameters, resolving the
                    // document type against the list fetched on load. If parsing fails, none of
                    // them are copied onto the attachment.
                    if (MbUtility.ProcessBarCode(pBarcode, _mListOfDoctypes, ref workOrderNumber, ref pPersonToServeId, ref pDocumentTypeId, ref pDocumentName))
                    {                        
                        mAttachment.DocumentTypeId = pDocumentTypeId;
                        mAttachment.PersonToServeId = pPersonToServeId;
                        mAttachment.WorkOrderNumber = workOrderNumber;
                        // Cleared here because the work order id is set only after the number is
                        // validated against the service below.
                        mAttachment.WorkOrderId = null;
                        mAttachment.Title = pDocumentName ?? "Attachment";
                    }
                    else
                    {
                        mAttachment.Title = "Attachment";
                    }
                }
                else 
                {
                    mAttachment.Title = "Attachment";
                }
                // Starting at Fail means a skipped save leaves the result false.
                var mResult = ProcessOrganizerErrorCode.Fail;
                // A number of -1 is treated as no work order. A validation result of -1 also
                // leaves WorkOrderId empty, but the attachment is still saved.
                if (mAttachment.WorkOrderNumber.HasValue && mAttachment.WorkOrderNumber.Value != -1)
                {
                        var woId = _mbWorkOrder.ValidateWorkOrderNumber(mAttachment.WorkOrderNumber.Value);
                        if (woId != -1)
                        {
                            mAttachment.WorkOrderId = woId;
                            if (!_mbWorkOrder.CanAccessWorkOrderAttachments(woId))
                            {
                                // Without access the attachment is not saved, and the false return
                                // stops the batch after the message.
                                bSaveAttachment = false;
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show("You have scanned an attachment for a work order that you do not have access to anymore.  Scanning will now stop and the attachment will not be saved.", "Cannot Access Work Order", MessageBoxButtons.OK, RadMessageIcon.Error);
                                Logger.Error(MbUtility.Logit("SAVEIMAGE", this.GetType().FullName + ": The user does not have access to add attachments to this work order.", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                            }
                        }
                    }
                if (bSaveAttachment)
                {
                    mResult = _mbProcess.SaveAttachment(ref mAttachment);
                }
              
                if (mResult == ProcessOrganizerErrorCode.None)
                {
                    returnVal = true;
                }
            }
            catch(Exception ex)
            {
                Logger.Error(MbUtility.Logit("SAVEIMAGE", this.GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            return returnVal;
        }

        /// <summary>
        /// The device is closed only while in the Opened state; the manager is closed in every
        /// case.
        /// </summary>
        private void CloseDeviceAndDeviceManager(DeviceManager mDeviceManager, Device pDevice)
        {
            if (pDevice != null && pDevice.State == DeviceState.Opened)
            {
                pDevice.Close();
            }
            mDeviceManager.Close();
        }
        
        private void CmdCloseFormClick(object sender, EventArgs e)
        {
            Close();
        }


    }
}
