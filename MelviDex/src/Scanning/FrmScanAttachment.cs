/*
 * Scans paper pages from a TWAIN device into one PDF and saves it as an attachment on a work
 * order, tagged with a document type, an optional person to serve, a title and notes. The
 * constructor builds the person-to-serve choices and registers the scanning and barcode libraries.
 * The Load handler opens the device manager only long enough to fill the device, quality and
 * document type lists, then closes it again. BtnScanImportClick checks the selections, reopens the
 * manager, configures the chosen device and acquires pages in a loop that appends each one to
 * _mPdfStream and _mBitmaps. When the device finishes, the PDF may be rebuilt as bitonal pages
 * before SaveScannedImage sends it through _mbProcess, and the form closes after every scan
 * attempt so the caller can read WasAffidavitScanned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.DRARIRIX;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using log4net;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Vintasoft.Barcode;
using Vintasoft.Twain;

namespace MelviDex.Scanning
{
    /// <summary>
    /// Defines the <see cref="FrmScanAttachment" />
    /// </summary>
    public partial class FrmScanAttachment : QuataVo
    {
        #region Fields
        /// <summary>
        /// Shared by every instance; each error is first formatted by MbUtility.Logit with a
        /// category tag and the current user's name and client id.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Defines the _mWorkOrderId
        /// </summary>
        private readonly int _mWorkOrderId;

        /// <summary>
        /// Defines the _mWorkOrderNumber
        /// </summary>
        private readonly int _mWorkOrderNumber;

        /// <summary>
        /// Defines the _mDeviceManager
        /// </summary>
        private readonly DeviceManager _mDeviceManager;

        /// <summary>
        /// Defines the _mQuality
        /// </summary>
        private List<MbScannerQuality> _mQuality;

        /// <summary>
        /// Defines the _mListOfDoctypes
        /// </summary>
        private List<DocumentTypeItem> _mListOfDoctypes;

        /// <summary>
        /// Defines the _mbProcess
        /// </summary>
        private RalsaRex _mbProcess;

        /// <summary>
        /// Defines the _mPersonToServeList
        /// </summary>
        private readonly List<RadListDataItem> _mPersonToServeList;

        /// <summary>
        /// Defines the _mBitmaps
        /// </summary>
        private readonly List<Bitmap> _mBitmaps = new List<Bitmap>();

        /// <summary>
        /// Defines the Affidavitcode
        /// </summary>
        private const string Affidavitcode = "A";

        /// <summary>
        /// Defines the ScreenOffset
        /// </summary>
        private const int ScreenOffset = 40;

        /// <summary>
        /// Defines the _mPdfStream
        /// </summary>
        private MemoryStream _mPdfStream;
        #endregion

        /// <summary>
        /// Gets a value indicating whether WasAffidavitScanned
        /// </summary>
        public bool WasAffidavitScanned { get; private set; }

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="FrmScanAttachment"/> class.
        /// </summary>
        public FrmScanAttachment(int pWorkOrderId, int pWorkOrderNumber, PersonToServeItem[] pPtsList)
        {
            // Both work order values are copied unchanged into every attachment built by
            // SaveScannedImage.
            _mWorkOrderId = pWorkOrderId;
            _mWorkOrderNumber = pWorkOrderNumber;
            WasAffidavitScanned = false;
            _mPersonToServeList = new List<RadListDataItem>();
            RadListDataItem lTempDataItem;
            // With more than one person, an extra entry valued -1 is added; SaveScannedImage turns
            // -1 into a null PersonToServeId so the attachment is not tied to one person. Two
            // people give three entries, one person gives just that person, and a null array
            // throws here.
            if (pPtsList.Length > 1)
            {
                lTempDataItem = new RadListDataItem
                {
                    Value = -1,
                    Text = @"Applies to all defendants"
                };
                _mPersonToServeList.Add(lTempDataItem);
            }

            // An empty array leaves the list empty, so no person can be chosen and the scan button
            // stops at its person check.
            if (pPtsList.Length > 0)
            {
                foreach (var lPts in pPtsList)
                {
                    lTempDataItem = new RadListDataItem
                    {
                        Text = lPts.Name,
                        Value = lPts.PersonToServeId
                    };
                    // Value holds the PersonToServeId as a boxed int; Load orders by this value,
                    // so the -1 entry sorts ahead of any non-negative id.
                    _mPersonToServeList.Add(lTempDataItem);
                }
            }

            // Both libraries are registered before the DeviceManager is created at the end of the
            // constructor and before any device is listed or opened.
            TwainEnvironment.Register("YOUR_REGISTRATION_NAME", "YOUR_REGISTRATION_EMAIL", MbScanner.RegData);
            BarcodeGlobalSettings.RegisterBarcodeReader("YOUR_REGISTRATION_NAME", "YOUR_REGISTRATION_EMAIL", MbBarcode.RegData);
            // Controls exist only after this call, so the height calculation below must come after
            // it.
            InitializeComponent();

            // Starts collapsed: the Setup Scanner button ends at 310 + 24 = 334, so the form
            // height becomes 374, which leaves the advanced settings group box (starting at 346)
            // out of view until btnAdvance_Click expands it.
            var lHeight = Height = btnAdvanceSettings.Bottom + ScreenOffset;
            Height = lHeight;
            // The manager is owned by this form and is opened and closed twice: in Load to list
            // devices and in BtnScanImportClick to scan.
            _mDeviceManager = new DeviceManager(this);
        }
        #endregion

        #region FormLoad

        /// <summary>
        /// The FrmScanAttachment_Load
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void FrmScanAttachmentLoad(object sender, EventArgs e)
        {
            // Everything below needs the logged-in user's credentials and local settings, so the
            // form closes at once without one.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            //Set the language to the custom provider
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            //Set Hot Keys
            cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            // Only the tooltip shows the Ctrl+Q shortcut; the shortcut itself was added to
            // cmdCloseForm just above.
            cmdCloseForm.ToolTipText = @"Ctrl-q";
            // Overrides the designer value of false for both lists at run time.
            ddlDocumentTypes.LimitToText = true;
            ddlPersonToServe.LimitToText = true;
            //Need to create a process organizer object to make the call to the wcf service
            _mbProcess = new RalsaRex(MbApplication.MUser.UserName,
                MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId,
                MbGlobals.Mbserveruri);

            // Document types come from the service with the current user's credentials;
            // PopulateDocumentTypes binds them after the device lists are filled.
            _mListOfDoctypes = _mbProcess.ListDocumentTypes();
            _mQuality = MbGlobals.GetScannerQuality();
            //Populate Quality drop down list
            ddlQuality.DataSource = null;
            // DataSource is cleared first so the item list can be emptied and rebound; Name is
            // shown and Id is the value LoadAndSelectDefaultQuality compares with the stored
            // default.
            ddlQuality.Items.Clear();
            ddlQuality.DisplayMember = "Name";
            ddlQuality.ValueMember = "Id";
            ddlQuality.DataSource = _mQuality;
            try
            {
                // If the manager cannot open, the message is shown and Load returns early, leaving
                // devices, document types and persons unfilled, so a later scan click stops at the
                // document type check.
                _mDeviceManager.Open();
            }
            catch (TwainDeviceManagerException ex)
            {
                // Get the error message.
                var errorMessage = ex.Message;
                // Show the error message.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(errorMessage, "Device Manager Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            //Find and populate Devices drop down list
            LoadAndSelectDefaultDevice();
            //Find and populate Quality drop down list
            LoadAndSelectDefaultQuality();

            //Populate Document Types drop down list
            PopulateDocumentTypes();

            //Populate Person To Serve drop down list
            ddlPersonToServe.Items.AddRange(_mPersonToServeList.OrderBy(s => s.Value));
            // After ordering, index 0 is the "Applies to all defendants" entry when there are
            // several people, otherwise the single person.
            ddlPersonToServe.SelectedIndex = 0;

            // Closed once the lists are filled; BtnScanImportClick opens it again before scanning.
            _mDeviceManager.Close();
        }
        #endregion

        #region FormEvents

        /// <summary>
        /// The TxtGeneric_KeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void TxtGenericKeyPress(object sender, KeyPressEventArgs e)
        {
            // Walks three parents up from the drop-down's text box element to reach its list
            // element; if the sender is of another type or the chain ends elsewhere, the key
            // passes through untouched.
            var o = sender as RadDropDownTextBoxElement;
            var rdd = (sender as RadDropDownTextBoxElement)?.Parent.Parent.Parent as RadDropDownListElement;
            if (rdd == null) return;
            // A key other than Backspace is kept only if the current text plus that character
            // still begins some item, since FindString returns -1 otherwise. With items "Summons"
            // and "Subpoena", typing 'x' after "Su" gives "Sux", which matches nothing, so the key
            // is swallowed.
            if (e.KeyChar != (char)Keys.Back)
            {
                var text = o.Text + e.KeyChar;
                if (rdd.FindString(text) == -1)
                    e.Handled = true;
            }
            else
                o.Text = "";
        }

        /// <summary>
        /// The LoadAndSelectDefaultQuality
        /// </summary>
        private void LoadAndSelectDefaultQuality()
        {
            // With no stored preference the list keeps whatever selection binding gave it.
            if (MbApplication.MUserLocal.DefaultScanQuality == null) return;
            // "Default" picks the first quality; any other value is matched against each item's Id
            // as text, the same form BtnScanImportClick stores with Id.ToString(). No match leaves
            // the selection unchanged.
            if (MbApplication.MUserLocal.DefaultScanQuality.Equals("Default"))
            {
                ddlQuality.SelectedIndex = 0;
            }
            else
            {
                foreach (RadListDataItem item in ddlQuality.Items)
                    if (item.Value.ToString().Equals(MbApplication.MUserLocal.DefaultScanQuality))
                    {
                        item.Selected = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// The LoadAndSelectDefaultDevice
        /// </summary>
        private void LoadAndSelectDefaultDevice()
        {
            // Each item shows the product name plus its TWAIN version, but its value is the bare
            // product name, which is what gets stored as DefaultScannerName and matched when
            // scanning.
            ddlDevices.Items.Clear();
            for (int i = 0; i < _mDeviceManager.Devices.Count; i++)
            {
                DeviceInfo deviceInfo = _mDeviceManager.Devices[i].Info;
                ddlDevices.Items.Add(new RadListDataItem(deviceInfo.ProductName + " [TWAIN " + deviceInfo.TwainVersion + "]", deviceInfo.ProductName));
            }

            // A stored name other than "Default" must equal an item value exactly; if that device
            // is no longer listed, the manager's current device index is used, as in the null or
            // "Default" case.
            if (MbApplication.MUserLocal.DefaultScannerName != null && !MbApplication.MUserLocal.DefaultScannerName.Equals("Default"))
            {
                var lSelected = false;
                foreach (RadListDataItem item in ddlDevices.Items)
                    if (item.Value.Equals(MbApplication.MUserLocal.DefaultScannerName))
                    {
                        item.Selected = true;
                        lSelected = true;
                        break;
                    }

                if (!lSelected)
                    ddlDevices.SelectedIndex = _mDeviceManager.Devices.CurrentIndex;
            }
            else
            {
                ddlDevices.SelectedIndex = _mDeviceManager.Devices.CurrentIndex;
            }
        }

        /// <summary>
        /// The CmdCloseForm_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void CmdCloseFormClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The BtnScanImport_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void BtnScanImportClick(object sender, EventArgs e)
        {
            // An index of -1 means nothing was chosen; PopulateDocumentTypes starts the document
            // list at -1, so the user must always pick a type.
            if (ddlDocumentTypes.SelectedIndex == -1)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a document type before scanning.", "DOCUMENT TYPE NEEDED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            if (ddlPersonToServe.SelectedIndex == -1)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a person to serve before scanning.", "PERSON TO SERVE NEEDED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            // The selected item must be bound to a DocumentTypeItem whose DocType equals the text
            // shown, so text typed into the box that differs from the selected item is rejected.
            if (!(ddlDocumentTypes.Items[ddlDocumentTypes.SelectedIndex].DataBoundItem is DocumentTypeItem lDocType) || lDocType.DocType != ddlDocumentTypes.Text)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a document type before scanning.", "DOCUMENT TYPE NEEDED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            var lPersonToServe = ddlPersonToServe.Items[ddlPersonToServe.SelectedIndex];
            // Same rule for the person: the selected entry needs a value and its text must match
            // what the box shows.
            if (lPersonToServe?.Value == null || lPersonToServe.Text != ddlPersonToServe.Text)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a person to serve before scanning.", "PERSON TO SERVE NEEDED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            Device lDevice = null;
            try
            {

                // The form is disabled with a wait cursor while scanning; the finally block
                // restores both and closes the form on every path, including the early returns
                // below.
                Cursor.Current = Cursors.WaitCursor;
                Enabled = false;
                // A missing selection becomes an empty name, which matches no device. The name is
                // written to local settings here but persisted only by the Save call after the
                // device is configured.
                var lScannerName = ddlDevices.SelectedValue?.ToString() ?? string.Empty;

                MbApplication.MUserLocal.DefaultScannerName = lScannerName;
                _mDeviceManager.Open();
                // Devices are matched by product name ignoring case under the current culture, and
                // the match is made current in the manager.
                for (int i = 0; i < _mDeviceManager.Devices.Count; i++)
                {
                    var deviceInfo = _mDeviceManager.Devices[i].Info;
                    if (!lScannerName.Equals(deviceInfo.ProductName, StringComparison.CurrentCultureIgnoreCase))
                        continue;
                    _mDeviceManager.Devices.CurrentIndex = i;
                    lDevice = _mDeviceManager.Devices[i];
                    break;
                }

                if (lDevice == null)
                {
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Device could not be retrieved.  Please try again on contact the administrator.", "SCANNER MISSING", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }

                try
                {
                    //Set Scanner properties
                    lDevice.TransferMode = TransferMode.Native; // DIB
                    lDevice.ShowUI = false;
                    lDevice.DisableAfterAcquire = true;
                    lDevice.Open();
                    if (lDevice.Capabilities.Find(DeviceCapabilityId.ICapSupportedSizes) != null)
                        lDevice.PageSize = PageSize.Letter;
                    // The quality chosen in the list supplies pixel type (only if the device
                    // reports that capability) and resolution, and its Id is kept as the user's
                    // default.
                    var deviceManagerQuality = _mQuality.SingleOrDefault(s => s.Id == (int)ddlQuality.SelectedItem.Value);
                    if (deviceManagerQuality != null)
                    {
                        //We are going to save the quality
                        MbApplication.MUserLocal.DefaultScanQuality = deviceManagerQuality.Id.ToString();
                        //Set PixelType
                        if (lDevice.Capabilities.Find(DeviceCapabilityId.ICapPixelType) != null) lDevice.PixelType = deviceManagerQuality.ColorDepth;
                        //Set resolution.
                        lDevice.SetResolution(deviceManagerQuality.ResolutionX, deviceManagerQuality.ResolutionY);
                    }
                    else
                    {
                        // This return still passes through the finally block, so the form closes.
                        Enabled = true;
                        Cursor.Current = Cursors.Default;
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Quality Settings are missing.  Please try again on contact the administrator.", "SCANNER QUALITY MISSING", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        return;
                    }

                    // With a feeder present, it is enabled and the transfer count is set to -1,
                    // which under TWAIN means accept as many pages as the source delivers.
                    if (lDevice.Capabilities.Find(DeviceCapabilityId.CapFeederEnabled) != null)
                    {
                        if (lDevice.FeederPresent)
                        {
                            lDevice.DocumentFeeder.Enabled = true;
                            lDevice.XferCount = -1;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any configuration error is written to the console only; scanning continues
                    // with whatever settings were applied before it.
                    Console.WriteLine(ex);
                }

                // Persists the scanner name and quality chosen above; one load id is then
                // requested for the whole session and reused for the saved attachment.
                MbApplication.MUserLocal.Save();
                var lNNextLoadId = _mbProcess.GetAttachmentLoadId();

                //Set PDF Save Options.
                lDevice.AcquiredImages.PdfMultiPage = true;
                // Each page saved from AcquiredImages uses these settings: multi-page, PDF/A
                // compatible, fixed author and title, compression chosen per image and JPEG
                // quality 90.
                lDevice.AcquiredImages.PdfACompatible = true;
                lDevice.AcquiredImages.PdfDocumentInfo.Author = "Process Organizer";
                lDevice.AcquiredImages.PdfDocumentInfo.Title = "Scanned Document";
                lDevice.AcquiredImages.PdfImageCompression = PdfImageCompression.AutoDetect;
                lDevice.AcquiredImages.JpegQuality = 90;
                // Tracks whether _mPdfStream has been created for this session yet.
                var first = true;
                AcquireModalState lAcquireModalState;
                // AcquireModal returns one state per call; the loop keeps calling it until the
                // device reports Closed, which follows the Finished, cancel or failure handling
                // that closes the device.
                do
                {
                    // Acquire bitmaps.
                    // After bitmap acquisition, bitmaps are sent from the TWAIN source
                    // to the VintaSoft TWAIN Scanning SDK by using the native transfer mechanism.
                    // When all bitmaps are received, the TWAIN source is closed and the
                    // AcquireModal returns the AcquireModalState.Finished.
                    lAcquireModalState = lDevice.AcquireModal();

                    switch (lAcquireModalState)
                    {
                        case AcquireModalState.Successful:
                            {
                                // The storage type of bitmap depends on Device.TransferMode property value.
                                // If Device.TransferMode property value equals to TransferMode.Native, 
                                // the storage type of bitmap can be DibBitmap, RgnBitmap or RasterImage and conversion to another storage
                                // type is performed automatically if it is needed.
                                var firstImage = lDevice.AcquiredImages.Last.GetAsBitmap();

                                // Every page is also kept as a Bitmap so the Finished case can
                                // rebuild the PDF from the raw images.
                                _mBitmaps.Add(firstImage);

                                // The first page creates the PDF stream; each later page is saved
                                // into that same stream, relying on PdfMultiPage to add a page.
                                if (first)
                                {
                                    _mPdfStream = lDevice.AcquiredImages.Last.GetAsStream(ImageFileFormat.Pdf);
                                    first = false;
                                }
                                else
                                {
                                    lDevice.AcquiredImages.Last.Save(_mPdfStream, ImageFileFormat.Pdf);
                                }
                            }
                            break;
                        case AcquireModalState.Finished:
                            {
                                // Conversion runs only when the device reports a pixel type
                                // capability and the scan is not black-and-white at 200 dpi or
                                // less. Black-and-white at 300 dpi converts, black-and-white at
                                // 200 dpi keeps the original, gray at 150 dpi converts.
                                var condition = lDevice.Capabilities.Find(DeviceCapabilityId.ICapPixelType);
                                var doConvert = false;
                                if (condition != null) doConvert =
                                        lDevice.PixelType != PixelType.BW ||
                                        (lDevice.PixelType == PixelType.BW && lDevice.Resolution.Horizontal > 200);

                                // The device-built PDF is discarded and a new one is drawn: each
                                // kept bitmap is made bitonal at 200 by 200 dpi, written as BMP
                                // into a stream and placed at the top-left of its own new page.
                                if (_mPdfStream != null && doConvert)
                                {
                                    _mPdfStream.Close();
                                    _mPdfStream.Dispose();
                                    _mPdfStream = new MemoryStream();
                                    var document = new PdfDocument();

                                    foreach (var image in _mBitmaps)
                                    {
                                        var lRes200 = MbImageConvertor.ConvertToBitonal(image, 200, 200);
                                        var page = new PdfPage();
                                        document.Pages.Add(page);
                                        var gfx = XGraphics.FromPdfPage(page);
                                        gfx.SmoothingMode = XSmoothingMode.HighQuality;
                                        var xStream = new MemoryStream();
                                        lRes200.Save(xStream, System.Drawing.Imaging.ImageFormat.Bmp);

                                        var x2Image = XImage.FromStream(xStream);
                                        // Image size in inches is pixel count over dpi: 1700 by
                                        // 2200 pixels at 200 dpi give 8.5 by 11 inches. Page 0
                                        // gives the page size, which matches every page because
                                        // all are created with the same defaults.
                                        var tmpWidth = x2Image.PixelWidth / x2Image.HorizontalResolution;
                                        var tmpHeight = x2Image.PixelHeight / x2Image.VerticalResolution;
                                        var pageHeightRatio = document.Pages[0].Height.Inch / tmpHeight;
                                        var pageWidthRatio = document.Pages[0].Width.Inch / tmpWidth;
                                        // Scaling happens only when the image is larger than the
                                        // page in one dimension. The smaller of the two ratios is
                                        // applied to both axes. For example, ratios of 1.0 and
                                        // 0.917 give a scale of 0.917.
                                        if (pageHeightRatio < 1 || pageWidthRatio < 1)
                                            gfx.ScaleTransform(Math.Min(pageHeightRatio, pageWidthRatio));

                                        gfx.DrawImage(x2Image, 0, 0);
                                    }

                                    // The rebuilt document replaces the device output in
                                    // _mPdfStream, which SaveScannedImage reads next.
                                    document.Save(_mPdfStream, false);
                                    document.Close();
                                }

                                // If Finished arrives with no page acquired, _mPdfStream is null;
                                // SaveScannedImage then throws inside its own try, logs it and
                                // returns false, so this message appears. A failed save is
                                // reported but the loop still goes on.
                                if (!SaveScannedImage(lNNextLoadId, _mPdfStream, null))
                                {
                                    Logger.Error(MbUtility.Logit("GETDATA",
                                        GetType().FullName + ": " + "SaveScannedImage failed.",
                                        MbApplication.MUser.UserName,
                                        MbApplication.MUser.SecurityClientId));
                                    Cursor.Current = Cursors.Default;
                                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                    RadMessageBox.Show(
                                        "A problem has occurred while saving the scanned document.  Please try again or contact your administrator.",
                                        "Save Scanned Image Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                                }

                                // The stream is released after the save attempt whatever its
                                // outcome, then the device and manager are closed.
                                if (_mPdfStream != null)
                                {
                                    _mPdfStream.Close();
                                    _mPdfStream.Dispose();
                                }

                                CloseDeviceAndDeviceManager(_mDeviceManager, lDevice);
                            }
                            break;
                        // Canceling closes the device and manager without saving anything.
                        case AcquireModalState.AcquiringCanceled:
                            { // Close the TWAIN device and the TWAIN Device Manager.
                                CloseDeviceAndDeviceManager(_mDeviceManager, lDevice);
                            }
                            break;
                        // A failed acquisition is handled the same way as a cancel: nothing is
                        // saved.
                        case AcquireModalState.AcquiringFailed:
                            { // Close the TWAIN device and the TWAIN Device Manager.
                                CloseDeviceAndDeviceManager(_mDeviceManager, lDevice);
                            }
                            break;
                    }
                } while (lAcquireModalState != AcquireModalState.Closed);

                // Reached once the loop sees Closed; the finally block still runs afterwards and
                // closes the form.
                Cursor.Current = Cursors.Default;
            }
            catch (Exception twainDeviceManagerException)
            {
                // Any error from device, settings or service calls is logged with the user's
                // details, the device and manager are closed, and a generic message is shown.
                Enabled = true;
                // Get the error message.
                var errorMessage = twainDeviceManagerException.Message;
                //Let's log the sucker
                Logger.Error(MbUtility.Logit("GETDATA",
                    GetType().FullName + ": " + errorMessage,
                    MbApplication.MUser.UserName,
                    MbApplication.MUser.SecurityClientId));


                CloseDeviceAndDeviceManager(_mDeviceManager, lDevice);
                Cursor.Current = Cursors.Default;
                // Show the error message.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show($"A problem has occurred while scanning.  Please click the Advance button and set the scanner.  Please try again or contact you administrator. ", "SCANNER ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                // Runs after success, error or early return, so one click always ends with the
                // form closed.
                Enabled = true;
                Cursor.Current = Cursors.Default;
                Close();
            }
        }

        /// <summary>
        /// Closes device and device manager.
        /// </summary>
        /// <param name="pDeviceManager">The device manager.</param>
        /// <param name="pDevice">The device.</param>
        private void CloseDeviceAndDeviceManager(DeviceManager pDeviceManager, Device pDevice)
        {
            // If TWAIN device is opened, close it.
            if (pDevice != null && pDevice.State == DeviceState.Opened)
                pDevice.Close();
            // Close the device manager.
            pDeviceManager.Close();
        }

        /// <summary>
        /// The SaveScannedImage
        /// </summary>
        /// <param name="pNNextLoadId">The pNNextLoadId<see cref="int"/></param>
        /// <param name="pMPdf">The pMPdf<see cref="MemoryStream"/></param>
        /// <param name="pBarcode">The pBarcode<see cref="string"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool SaveScannedImage(int pNNextLoadId, MemoryStream pMPdf, string pBarcode)
        {
            // Returns true only when the service reports Success; any exception while building or
            // saving is logged under "SAVEIMAGE" and yields false.
            var lResult = false;
            try
            {
                var attachment = new Attachment
                {
                    LoadBy = MbApplication.MUserProfile.UserId.ToString(),
                    LoadDate = MbUtility.Nvls(DateTime.Now),
                    LoadId = pNNextLoadId
                };
                // Blank notes are replaced by a generated line with the scan date and time, the
                // user name and the load id.
                if (string.IsNullOrWhiteSpace(txtNotes.Text))
                    attachment.Notes = "Scanned: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()
                                       + " by " + MbApplication.MUser.UserName + " [Load Id=" + pNNextLoadId + "]";
                else
                    attachment.Notes = txtNotes.Text;
                // FileSize is the byte count of the whole PDF stream.
                attachment.RawData = pMPdf.ToArray();
                attachment.FileSize = attachment.RawData?.Length ?? 0;

                attachment.WorkOrderId = _mWorkOrderId;
                attachment.WorkOrderNumber = _mWorkOrderNumber;
                attachment.MimeType = @"application/pdf";
                attachment.FileExtension = @".pdf";
                // The title defaults to the document type name, which carries the " [Inactive]"
                // suffix for inactive types, or "Attachment" without a bound type; text typed into
                // txtTitle always wins.
                var lDocType = ddlDocumentTypes.Items[ddlDocumentTypes.SelectedIndex].DataBoundItem as DocumentTypeItem;
                var lTitle = "Attachment";
                if (lDocType != null)
                {
                    if (lDocType.IsAffidavit)
                    {
                        // Set as soon as an affidavit type is chosen here, before the save result
                        // is known.
                        WasAffidavitScanned = true;
                    }

                    lTitle = lDocType.DocType;
                    attachment.DocumentTypeId = lDocType.DocumentTypeId;
                }
                else
                    attachment.DocumentTypeId = null;

                // The -1 "all defendants" entry becomes a null person id; any other value is
                // unboxed as the int stored by the constructor.
                if (ddlPersonToServe.Items[ddlPersonToServe.SelectedIndex].Value.Equals(-1))
                    attachment.PersonToServeId = null;
                else
                    attachment.PersonToServeId = (int)ddlPersonToServe.Items[ddlPersonToServe.SelectedIndex].Value;
                //We need to check the txtTitle to see if the user entered a new value
                attachment.Title = string.IsNullOrWhiteSpace(txtTitle.Text) ? lTitle : txtTitle.Text;



                // Passed by ref, so the service call may replace the attachment object.
                if (_mbProcess.SaveAttachment(ref attachment) == ProcessOrganizerErrorCode.Success)
                {
                    lResult = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("SAVEIMAGE",
                    GetType().FullName + ": " + ex.Message,
                    MbApplication.MUser.UserName,
                    MbApplication.MUser.SecurityClientId));
            }
            return lResult;
        }

        /// <summary>
        /// The PopulateDocumentTypes
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        private bool PopulateDocumentTypes()
        {
            // Returns false and logs under "ATTAB" on any exception; Load does not check the
            // result.
            var lResult = true;
            try
            {
                //We want to mark the inactive document types before we even add them to the drop down
                foreach (var lDocType in _mListOfDoctypes)
                {
                    // Inactive names are changed in _mListOfDoctypes itself, so the text check in
                    // BtnScanImportClick and the default title both see the suffixed name.
                    if (!lDocType.IsActive)
                    {
                        lDocType.DocType = lDocType.DocType + @" [Inactive]";
                    }
                }
                ddlDocumentTypes.DataSource = null;
                // Sorted by display name, suffix included; SelectedIndex -1 then clears the
                // selection so the user must choose a type before scanning.
                ddlDocumentTypes.DataSource = _mListOfDoctypes.OrderBy(s => s.DocType);
                ddlDocumentTypes.DisplayMember = "DocType";
                ddlDocumentTypes.ValueMember = "DocumentTypeId";
                ddlDocumentTypes.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                lResult = false;
                Logger.Error(MbUtility.Logit("ATTAB",
                    GetType().FullName + ": " + ex.Message,
                    MbApplication.MUser.UserName,
                    MbApplication.MUser.SecurityClientId));
            }
            return lResult;
        }

        /// <summary>
        /// The btnAdvance_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void btnAdvance_Click(object sender, EventArgs e)
        {
            // Toggles the advanced settings: a height below the group box bottom expands to 346 +
            // 135 + 40 = 521, otherwise the form shrinks back to 374 as in the constructor.
            if (Height < gbAdvanceSettings.Bottom)
            {
                Height = gbAdvanceSettings.Bottom + ScreenOffset;
            }
            else
            {
                Height = btnAdvanceSettings.Bottom + ScreenOffset;
            }
        }

        /// <summary>
        /// The cmdBatchScan_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void cmdBatchScan_Click(object sender, EventArgs e)
        {
            // Batch scanning runs in FrmScanBatch as a modal dialog after the user confirms.
            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            var message = @"Batch scan will read in multiple documents and scan for barcodes.  The documents do not necessarily have to be for this work order.  Do you want to continue?";
            if (RadMessageBox.Show(message, "Batch Scan", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
            {
                using (var frmScanBatch = new FrmScanBatch())
                {
                    frmScanBatch.ShowDialog();
                }
                // Whatever happened inside the batch form, this form reports an affidavit scan,
                // returns OK and closes.
                WasAffidavitScanned = true;
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        #endregion
    }
}
