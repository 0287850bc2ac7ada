/*
 * Lets the user scan a paper document on a TWAIN scanner into a PDF and upload it to the server as
 * a LawFirmSOA record tied to a client and a court. The constructor receives courts and states and
 * keeps only the states whose ids appear among the courts. On load the form lists scanners and
 * quality presets, restores the user's saved defaults, and fills the state and court lists.
 * Clicking scan validates the court and title, configures the chosen device, and collects each
 * page both as a PDF page and as a bitmap. When scanning finishes it may rebuild the PDF from
 * bitonal copies of the bitmaps before saving it through the maintenance object created on load.
 * The device manager is opened on load only to list devices and is closed again, then reopened for
 * each scan.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.DRARIRIX;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer;
using MelviDex.PSClasses;
using MelviDex.Properties;

using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Vintasoft.Barcode;
using Vintasoft.Twain;
using CourtItem = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.CourtItem;
using LawFirmSOA = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LawFirmSOA;
using StateItem = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.StateItem;
using ProcessOrganizerErrorCode = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.ProcessOrganizerErrorCode;

namespace MelviDex.Scanning
{
    public partial class FrmScanStandingOrder : QuataVo
    {
        /// <summary>
        /// Created in the constructor and bound to this form, then reused for every open and close
        /// cycle: it is opened in the load handler and again on each scan, and closed by the load
        /// handler and by CloseDeviceAndDeviceManager.
        /// </summary>
        private readonly DeviceManager _mDeviceManager;
        /// <summary>
        /// Quality presets from MbGlobals.GetScannerQuality, bound to ddlQuality. The scan handler
        /// looks up the selected preset here by Id to get its pixel type and resolution.
        /// </summary>
        private List<MbScannerQuality> _mQuality;
        /// <summary>
        /// All courts passed in by the caller, including inactive ones. The state change handler
        /// and PopulateCourts filter it down to the active courts of the chosen state.
        /// </summary>
        private readonly List<CourtItem> _mListOfCourts;
        /// <summary>
        /// One entry per distinct StateId found among the passed courts, taken from the caller's
        /// state list, so the state list only offers states that occur among those courts.
        /// </summary>
        private readonly List<StateItem> _mStatesWithCourts;
        /// <summary>
        /// Created in the load handler from the current user's credentials and server address, and
        /// used by SaveScannedImage to send the document.
        /// </summary>
        private MbMaintenance _mbMaintenance;

        /// <summary>
        /// Pixels added below the last visible control whenever the form height is set, both when
        /// collapsing to the Setup Scanner button and when expanding to show the advance settings
        /// group.
        /// </summary>
        private const int ScreenOffset = 40;

        /// <summary>
        /// Null until the first successful save. It is then set to the id returned by the server
        /// and sent back as ClientSOAId on any later save from this form instance, and callers can
        /// read it after the dialog closes with OK.
        /// </summary>
        public int? ClientSoaId { get; private set; }
        /// <summary>
        /// Client the saved document belongs to, fixed at construction.
        /// </summary>
        private int ClientId { get; }

        /// <summary>
        ///    get the internal pdf stream
        /// </summary>
        private MemoryStream _mPdfStream = new MemoryStream();
        /// <summary>
        /// Every acquired page as a bitmap, in scan order, kept so the Finished step can redraw
        /// each page as a bitonal image into a new PDF.
        /// </summary>
        private readonly List<Bitmap> _mBitmaps = new List<Bitmap>();

        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///    FrmScanStandingOrder Constructor
        /// </summary>
        public FrmScanStandingOrder(int pClientId, List<CourtItem> pCourts, List<StateItem> pStates)
        {
            // The TWAIN and barcode libraries are registered first, before InitializeComponent and
            // before the DeviceManager is created below.
            TwainEnvironment.Register(@"Sample Licensee", @"licensee@licensee.example",
                MbScanner.RegData);
            BarcodeGlobalSettings.RegisterBarcodeReader(@"Sample Licensee", @"licensee@licensee.example",
                MbBarcode.RegData);

            // Must run before the height is set from btnAdvanceSettings.Bottom, which only has its
            // designer position after this call.
            InitializeComponent();

            //save space by shrinking the dialog for now - hide the advance settings.
            Height = Height = btnAdvanceSettings.Bottom + ScreenOffset;


            // The manager is only created here and not opened, so no scanner is touched until the
            // load handler runs.
            _mDeviceManager = new DeviceManager(this);
            _mListOfCourts = pCourts;
            _mStatesWithCourts = new List<StateItem>();

            // Distinct keeps one state per StateId, in the order the ids first appear among the
            // courts, and the later OrderBy on StateName decides the displayed order. If pStates
            // has no entry for an id, FirstOrDefault gives null and that null is added.
            foreach (var stateid in pCourts.Select(s => s.StateId).Distinct())
            {
                var p = pStates.FirstOrDefault(s => s.StateId == stateid);
                _mStatesWithCourts.Add(p);
            }

            ClientId = pClientId;
        }

        /// <summary>
        ///    FrmScanStandingOrder Close/Activation routines.  
        /// </summary>
        private void FrmScanStandingOrderLoad(object sender, EventArgs e)
        {
            // Without a logged-in user there are no credentials for the maintenance object or user
            // settings, so the form closes before it uses either.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            // Sets the global provider Telerik uses for message box strings, which affects every
            // RadMessageBox shown afterwards.
            RadMessageLocalizationProvider.CurrentProvider = new MbCustomProvider();
            _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

            // Ctrl+Q raises the same Click handler as the Close Form button, and the tooltip shows
            // that shortcut.
            cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdCloseForm.ToolTipText = @"Ctrl-q";

            //allow this to be changed - some items are not in the standard states
            ddlCourts.LimitToText = true;

            //get default scanner settings
            _mQuality = MbGlobals.GetScannerQuality();

            // Clearing the data source and items first lets DisplayMember and ValueMember apply to
            // a fresh binding. Each item then shows Name and carries Id as its value, which
            // LoadAndSelectDefaultQuality compares against the saved default.
            ddlQuality.DataSource = null;
            ddlQuality.Items.Clear();
            ddlQuality.DisplayMember = "Name";
            ddlQuality.ValueMember = "Id";
            ddlQuality.DataSource = _mQuality;

            // If opening fails, the message is shown and loading stops. The device list, the saved
            // quality selection and the state and court lists stay unfilled, although the quality
            // list is already bound.
            try
            {
                _mDeviceManager.Open();
            }
            catch (TwainDeviceManagerException ex)
            {
                var mErrmessage = ex.Message;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(mErrmessage, @"Device Manager Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            // These run only after a successful Open. The manager is closed right after them, and
            // the scan handler reopens it.
            LoadAndSelectDefaultDevice();
            LoadAndSelectDefaultQuality();
            PopulateCourts();

            _mDeviceManager.Close();
        }

        /// <summary>
        /// Selects the saved quality preset. A stored text of Default picks the first item;
        /// otherwise the item whose Id text equals the stored value is selected, and the scan
        /// handler writes that value as quality.Id.ToString(). A null setting or no match leaves
        /// whatever selection the binding made.
        /// </summary>
        private void LoadAndSelectDefaultQuality()
        {
            if (MbApplication.MUserLocal.DefaultScanQuality != null)
            {
                if (MbApplication.MUserLocal.DefaultScanQuality.Equals(@"Default"))
                {
                    ddlQuality.SelectedIndex = 0;
                    return;
                }

                foreach (var item in ddlQuality.Items)
                {
                    if (item.Value.ToString().Equals(MbApplication.MUserLocal.DefaultScanQuality))
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills ddlDevices from the open manager. Each item shows the product name followed by its
        /// TWAIN version in brackets and holds the bare product name as its value, which the scan
        /// handler stores as the default and matches against Info.ProductName.
        /// </summary>
        private void LoadAndSelectDefaultDevice()
        {
            //add the devices for the current device manager
            ddlDevices.Items.Clear();
            for (var ii = 0; ii < _mDeviceManager.Devices.Count; ii++)
            {
                var info = _mDeviceManager.Devices[ii].Info;
                ddlDevices.Items.Add(new RadListDataItem(
                    info.ProductName + @" [TWAIN " + info.TwainVersion + @"]", info.ProductName));
            }

            // A saved name other than Default is matched exactly against item values. If no
            // attached device has that name, or no name is saved, the manager's current device
            // index is selected.
            if (MbApplication.MUserLocal.DefaultScannerName != null &&
                !MbApplication.MUserLocal.DefaultScannerName.Equals(@"Default"))
            {
                var found = false;
                foreach (var valuewsettings in ddlDevices.Items)
                {
                    if (valuewsettings.Value.Equals(MbApplication.MUserLocal.DefaultScannerName))
                    {
                        valuewsettings.Selected = true;
                        found = true;
                        break;
                    }
                }

                if (!found) ddlDevices.SelectedIndex = _mDeviceManager.Devices.CurrentIndex;
            }
            else
            {
                ddlDevices.SelectedIndex = _mDeviceManager.Devices.CurrentIndex;
            }
        }

        /// <summary>
        ///  close the form.
        /// </summary>
        private void CmdCloseFormClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        ///    This is the core Scan routine for a single page and also after the feeder empties.
        /// </summary>
        private void BtnScanImportClick(object sender, EventArgs e)
        {
            // Stays Cancel unless the save succeeds. The finally block assigns it to DialogResult,
            // which closes the form when it is shown modally, so any outcome after the validation
            // checks ends the dialog.
            var dialogResult = DialogResult.Cancel;

            //the court id cannot be worked out from the combo - so need to check
            if (ddlCourts.SelectedIndex == -1)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please select a court before scanning.", @"COURT NEEDED", MessageBoxButtons.OK,
                    RadMessageIcon.Exclamation);
                return;
            }

            // ddlCourts accepts typed text with autocompletion, so its text can differ from the
            // item at SelectedIndex. The scan only proceeds when the bound CourtItem's Name equals
            // the shown text exactly; typed text that matches no court name fails this check.
            var selectedCourt = ddlCourts.Items[ddlCourts.SelectedIndex].DataBoundItem as CourtItem;
            if (selectedCourt == null || selectedCourt.Name != ddlCourts.Text)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please select a court before scanning.", @"COURT NEEDED", MessageBoxButtons.OK,
                    RadMessageIcon.Exclamation);
                return;
            }

            // Blank or whitespace-only titles are refused, and the designer limits txtTitle to 150
            // characters.
            if (string.IsNullOrWhiteSpace(txtTitle.Text))
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please enter in a title before scanning.", @"TITLE NEEDED", MessageBoxButtons.OK,
                    RadMessageIcon.Exclamation);
                return;
            }

            Device device = null;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The form is disabled for the whole scan, so selections cannot change and no
                // second scan can start; the finally block re-enables it.
                Enabled = false;

                // SelectedValue is the bare product name set in LoadAndSelectDefaultDevice. It is
                // stored as the user's default before the device is found, and it is persisted
                // only when the settings Save call after device setup is reached.
                var selectedDeviceText = ddlDevices.SelectedValue.ToString();

                //set the default saved as default and save it.
                MbApplication.MUserLocal.DefaultScannerName = selectedDeviceText;

                // Reopened because the load handler closed the manager. The index in ddlDevices is
                // not used: the device is found by a case-insensitive product name match in the
                // freshly opened manager, and that device is made current.
                _mDeviceManager.Open();

                //get the correct device due to ddl box changes.
                for (var ii = 0; ii < _mDeviceManager.Devices.Count; ii++)
                {
                    var info = _mDeviceManager.Devices[ii].Info;
                    if (selectedDeviceText.Equals(info.ProductName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        _mDeviceManager.Devices.CurrentIndex = ii;
                        device = _mDeviceManager.Devices[ii];
                        break;
                    }
                }

                // If no attached device has the selected name the handler returns, and the finally
                // block still re-enables the form and sets DialogResult to Cancel.
                if (device == null)
                {
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(@"Device could not be retrieved.  Please try again on contact the administrator.",
                        @"SCANNER MISSING", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }

                //errors while setting up the device are ignored.
                try
                {
                    // Memory transfer with the scanner's own UI hidden means pages come back
                    // through AcquireModal without a vendor dialog. The device is opened only
                    // after these settings are made.
                    device.TransferMode = TransferMode.Memory;
                    device.ShowUI = false;
                    device.DisableAfterAcquire = true;
                    device.AcquiredImages.AutoClean = true;
                    device.Open();

                    // The preset is found by casting the selected item's value to int and matching
                    // Id. SingleOrDefault gives null when no preset matches, which leads to the
                    // quality message below.
                    var quality = _mQuality.SingleOrDefault(s => s.Id == (int) ddlQuality.SelectedItem.Value);

                    //page size
                    if (device.Capabilities.Find(DeviceCapabilityId.ICAP_SUPPORTEDSIZES) != null)
                        device.PageSize = PageSize.UsLetter;

                    // The chosen preset's Id becomes the new default only when the preset is
                    // found. PixelType is set only if the device reports that capability, while
                    // the resolution is always requested.
                    if (quality != null)
                    {
                        MbApplication.MUserLocal.DefaultScanQuality = quality.Id.ToString();
                        if (device.Capabilities.Find(DeviceCapabilityId.ICAP_PIXELTYPE) != null)
                            device.PixelType = quality.ColorDepth;

                        device.SetResolution(quality.ResolutionX, quality.ResolutionY);
                    }
                    else
                    {
                        // Returning here skips the settings Save further down, so neither the
                        // scanner name nor the quality chosen in this click is persisted.
                        Enabled = true;
                        Cursor.Current = Cursors.Default;
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(@"Quality Settings are missing.  Please try again on contact the administrator.",
                            @"SCANNER QUALITY MISSING", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        return;
                    }

                    // The feeder is enabled only when the device reports the feeder capability and
                    // a feeder is present. XferCount of -1 asks TWAIN to transfer all available
                    // pages rather than a fixed count; without a feeder the default count is kept.
                    if (device.Capabilities.Find(DeviceCapabilityId.CAP_FEEDERENABLED) != null)
                    {
                        if (device.FeederPresent)
                        {
                            // a feeder is present, so pages feeding can be enabled
                            device.DocumentFeeder.Enabled = true;

                            device.XferCount = -1;
                        }
                    }
                }
                catch
                {
                }

                // Persists the scanner name and quality id set above, so the next load preselects
                // them.
                MbApplication.MUserLocal.Save();

                device.AcquiredImages.PdfMultiPage = true;


                // PDF-A compatibility: the best way to make a document PDF-A compliant is to use 
                // the Image.ConvertToBitonal() method to get a bi-tonal image; then serialize 
                // the bi-tonal image as PDF using "PdfImageCompression.CCITT3" compression; 
                //but that solution produces large PDF files. As another method, drawing images into 
                // a PDF in presence of a ICC color profile with "PdfImageCompression.Jpeg" compression 
                // also produces a PDF-A compliant document.
                device.AcquiredImages.PdfACompatible = true;

                // PDF document information properties
                device.AcquiredImages.PdfDocumentInfo.Author = @"Process Organizer";
                device.AcquiredImages.PdfDocumentInfo.Title = @"Scanned Standing Order Document";
                // JPEG compression at quality 90 applies to pages the device library writes. If
                // the bitonal rebuild runs at Finished, this PDF is discarded and replaced.
                device.AcquiredImages.PdfImageCompression = PdfImageCompression.Jpeg;
                device.AcquiredImages.JpegQuality = 90;

                //start scanning images
                //AcquireModal will display the user interface (if needed) and acquire images.
                var state = AcquireModalState.DeviceClosed;
                var firstTime = true;
                // Each AcquireModal call returns one event. The loop ends only when it returns
                // None, so the Finished, DeviceClosed and FormClosed cases close the device and
                // manager but do not leave the loop themselves.
                do
                {
                    state = device.AcquireModal();
                    switch (state)
                    {
                        //
                        // An image was acquired by the TWAIN source.
                        //
                        case AcquireModalState.ImageAcquired:
                            // Each page is kept twice: as a bitmap for a possible bitonal rebuild,
                            // and as a PDF page appended to _mPdfStream.
                            var bitmap = device.AcquiredImages.Last.GetAsBitmap();
                            _mBitmaps.Add(bitmap);

                            //
                            // add page to PDF image
                            //
                            if (firstTime)
                            {
                                device.AcquiredImages.Last.Save(_mPdfStream,
                                    ImageFileFormat.Pdf);
                                firstTime = false;
                            }
                            else
                            {
                                device.AcquiredImages.Last.Save(_mPdfStream,
                                    ImageFileFormat.Pdf);
                            }

                            break;
                        //
                        // No more images to acquire.
                        //
                        case AcquireModalState.Finished:
                            // Conversion depends on the device's final pixel type and horizontal
                            // resolution: any page that is not black and white converts, and black
                            // and white converts only above 200 DPI. For example, Gray at 150 DPI
                            // converts, BW at 300 DPI converts, and BW at 200 DPI does not. If the
                            // pixel type capability is absent, the device-made PDF is saved
                            // unchanged.
                            var processconvert = false;
                            if (device.Capabilities.Find(DeviceCapabilityId.ICAP_PIXELTYPE) != null)
                            {
                                //If the bitdepth is > 1 or the resolution is above 200 then convert
                                //  the images to bitonal.
                                processconvert = device.PixelType != PixelType.BW ||
                                                 (device.PixelType == PixelType.BW &&
                                                  device.Resolution.Horizontal > 200);
                            }

                            // The device-made PDF is discarded and a fresh stream is filled with a
                            // PdfSharp document built from the saved bitmaps, one page per bitmap,
                            // in scan order.
                            if (_mPdfStream != null && processconvert)
                            {
                                //
                                //Convert the stream to bitonal in order to reduce the size.
                                //
                                _mPdfStream.Close();
                                _mPdfStream.Dispose();

                                //initialize
                                _mPdfStream = new MemoryStream();
                                var pd = new PdfDocument();

                                //create the pdf of bitonal images.
                                foreach (var image in _mBitmaps)
                                {
                                    // Each bitmap goes through MbImageConvertor.ConvertToBitonal,
                                    // is written as BMP into a memory stream, and is loaded by
                                    // PdfSharp as an XImage whose pixel size and resolution give
                                    // its physical size.
                                    var bitonal = MbImageConvertor.ConvertToBitonal(image, 200, 200);

                                    // create page
                                    var pg = new PdfPage();
                                    pd.Pages.Add(pg);

                                    // create graphics
                                    var gr = XGraphics.FromPdfPage(pg);

                                    // set smoothing mode
                                    gr.SmoothingMode = XSmoothingMode.HighQuality;

                                    // draw image
                                    var gdibmp = new MemoryStream();
                                    bitonal.Save(gdibmp, System.Drawing.Imaging.ImageFormat.Bmp);
                                    var img = XImage.FromStream(gdibmp);

                                    // get source image size in Inch
                                    var horzInch = img.PixelWidth / img.HorizontalResolution;
                                    // Physical size is pixels divided by DPI. For example, a 2550
                                    // by 3300 pixel image at 300 DPI is 8.5 by 11 inches.
                                    var vertInch = img.PixelHeight / img.VerticalResolution;

                                    // scale to display at 72 DPI
                                    var vertScale = pd.Pages[0].Height.Inch / vertInch;
                                    // Both ratios are measured against the first page's size.
                                    // Every page here is created the same way, so that size also
                                    // fits the page being drawn.
                                    var horzScale = pd.Pages[0].Width.Inch / horzInch;
                                    // The smaller of the two ratios is applied. For example, ratios
                                    // 0.8 and 0.9 give a scale of 0.8. Ratios of 1 or more leave
                                    // the image unscaled.
                                    if (vertScale < 1 || horzScale < 1) // need to scale only if image size > page size
                                        gr.ScaleTransform(Math.Min(vertScale, horzScale));

                                    // draw the image 
                                    gr.DrawImage(img, 0, 0);
                                }

                                //save the bitonal document.
                                pd.Save(_mPdfStream, false);
                                // The document was saved without closing _mPdfStream, so
                                // SaveScannedImage receives the rebuilt bytes in that same stream.
                                pd.Close();
                            }

                            //Save the scan.
                            if (!SaveScannedImage(_mPdfStream, null))
                            {
                                // A failed save is logged and reported, dialogResult stays Cancel,
                                // and the stream and device are still closed below.
                                Logger.Error(MbUtility.Logit(@"GETDATA",
                                    GetType().FullName + @": SaveScannedImage failed.",
                                    MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                                Cursor.Current = Cursors.Default;
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show(
                                    @"A problem has occurred while saving the scanned document.  Please try again or contact your administrator.",
                                    @"Save Scanned Image Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                            }
                            else
                            {
                                dialogResult = DialogResult.OK;
                            }

                            // The stream is disposed whether or not the save worked, because
                            // SaveScannedImage has already copied its bytes with ToArray.
                            if (_mPdfStream != null)
                            {
                                _mPdfStream.Close();
                                _mPdfStream.Dispose();
                            }

                            CloseDeviceAndDeviceManager(_mDeviceManager, device);
                            break;
                        //
                        // The user selected some related devices and the user interface was closed.
                        //
                        case AcquireModalState.DeviceClosed:
                            // Only the Finished case saves anything, so closing the scanner UI or
                            // the device before that leaves dialogResult at Cancel.
                            CloseDeviceAndDeviceManager(_mDeviceManager, device);
                            break;
                        //
                        // The TWAIN user interface is closed.
                        //
                        case AcquireModalState.FormClosed:
                            CloseDeviceAndDeviceManager(_mDeviceManager, device);
                            break;
                    }
                } while (state != AcquireModalState.None);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Exceptions from opening the manager, acquiring pages or the bitonal rebuild end
                // up here. They are logged with the user, the device and manager are closed, the
                // user is told to set up the scanner, and dialogResult stays Cancel.
                Enabled = true;
                var mErrmessage = ex.Message;
                Logger.Error(MbUtility.Logit(@"GETDATA", GetType().FullName + @": " + mErrmessage,
                    MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                CloseDeviceAndDeviceManager(_mDeviceManager, device);
                Cursor.Current = Cursors.Default;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    @"A problem has occurred while scanning.  Please click the Advance button and set the scanner.  Please try again or contact you administrator. ",
                    @"SCANNER ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                Enabled = true;
                Cursor.Current = Cursors.Default;
                DialogResult = dialogResult;
            }
        }

        //routine to close down the device and manager safely
        private void CloseDeviceAndDeviceManager(DeviceManager pDeviceManager, Device pDevice)
        {
            // The device is closed only when it exists and is open, so this can be called with a
            // null device, as when an error comes before a device is found. The manager is closed
            // on every call.
            if (pDevice != null && pDevice.State == DeviceState.Open)
                pDevice.Close();
            pDeviceManager.Close();
        }

        /// <summary>
        /// Save the document to SOA document and add to the list of scanned documents.
        /// </summary>
        /// <param name="pMPdf">the memory stream copy of the document</param>
        /// <param name="pBarcode">the new initial default barcode text for the document.</param>
        private bool SaveScannedImage(MemoryStream pMPdf, string pBarcode)
        {
            // Returns true only when the server reports no error code. Server errors and
            // exceptions are logged with the user and give false.
            var bret = false;

            try
            {
                var lawFirmSOA = new LawFirmSOA();
                // The court is read again from the combo rather than passed in. The scan handler
                // checked it before acquisition, and the disabled form keeps it from changing
                // meanwhile.
                var selectedCourt = ddlCourts.Items[ddlCourts.SelectedIndex].DataBoundItem as CourtItem;

                lawFirmSOA.ClientId = ClientId;
                lawFirmSOA.ClientSOAId = ClientSoaId;
                lawFirmSOA.CourtId = selectedCourt.CourtId;
                // ToArray copies the whole stream contents regardless of the current position.
                lawFirmSOA.Data = pMPdf.ToArray();
                lawFirmSOA.FileExtension = @".pdf";
                lawFirmSOA.IsActive = true;
                lawFirmSOA.MimeType = @"application/pdf";
                lawFirmSOA.Title = txtTitle.Text;
                var ret = _mbMaintenance.SaveLawFirmSoa(ref lawFirmSOA);

                if (ret.ErrorCode == ProcessOrganizerErrorCode.None)
                {
                    ClientSoaId = ret.PrimaryUniqueId;
                    bret = true;
                }
                else
                {
                    Logger.Error(MbUtility.Logit(@"SAVESOAIMAGE",
                        GetType().FullName + @": Save on server did not work.",
                        MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit(@"SAVESOAIMAGE", GetType().FullName + @": " + ex.Message,
                    MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }

            return bret;
        }

        /// <summary>
        /// Populate the list of available courts
        /// </summary>
        private bool PopulateCourts()
        {
            // Returns false only when an exception occurs while filling the lists, and that error
            // is logged with the user.
            var bret = true;
            try
            {
                // The default state is the user's operating state, or else the security client's
                // state, or -1 when neither is set; with -1 the first state row stays selected.
                var defaultStateId = -1;


                //set the default state id to the user state or the law firm state
                //  if that is not avilable because it is set to -1
                if (MbApplication.MUserFullProfile != null && MbApplication.MUserFullProfile.OperatingStateId != null)
                {
                    defaultStateId = MbApplication.MUserFullProfile.OperatingStateId.Value;
                }
                else
                {
                    if (MbApplication.MSecurityClient != null)
                    {
                        if (MbApplication.MSecurityClient.StateId != null)
                        {
                            defaultStateId = MbApplication.MSecurityClient.StateId.Value;
                        }
                    }
                }

                //get the states and fill the dropdown
                var index = 0;

                ddlStates.DataSource = null;
                ddlStates.DisplayMember = "StateName";
                ddlStates.ValueMember = "StateId";
                ddlStates.DataSource = _mStatesWithCourts.OrderBy(s => s.StateName);
                // Rows are sorted by StateName. The row whose StateId equals the default gives the
                // index; otherwise the index stays 0, the first state alphabetically. Setting
                // SelectedIndex raises ddlStates_SelectedIndexChanged, which binds the courts for
                // that state.
                if (ddlStates.Items.Count > 0 && defaultStateId != -1)
                    foreach (var item in ddlStates.Items)
                        if ((int) item.Value == defaultStateId)
                        {
                            index = item.RowIndex;
                            break;
                        }

                ddlStates.SelectedIndex = index;

                //fill in the drop down based on selection.
                ddlCourts.DataSource = null;
                ddlCourts.DisplayMember = "Name";
                ddlCourts.ValueMember = "CourtId";
                // This runs after that selection, so its list for the selected state replaces
                // whatever the handler bound. Only active courts are listed.
                var selState = ddlStates.SelectedItem?.DataBoundItem as StateItem;
                // When no state row is selected, as with an empty state list, the courts are
                // filtered by the default state id instead.
                var courtStateId = selState?.StateId ?? defaultStateId;
                ddlCourts.DataSource = _mListOfCourts.Where(s => s.IsActive && s.StateId == courtStateId).OrderBy(s => s.Name);
            }
            catch (Exception ex)
            {
                bret = false;
                Logger.Error(MbUtility.Logit(@"SCANSOA", GetType().FullName + @": " + ex.Message,
                    MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }

            return bret;
        }

        /// <summary>
        /// Whenever the state changes, rebinds ddlCourts to the active courts of the newly selected
        /// state, sorted by name. A null selection leaves the court list as it is.
        /// </summary>
        private void ddlStates_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (ddlStates.SelectedItem != null)
            {
                var selItem = (StateItem) ddlStates.SelectedItem.DataBoundItem;

                //clear out the combo
                ddlCourts.DataSource = null;
                // Clearing the text removes any court name typed for the previous state, so the
                // scan handler's name check cannot pass on that old entry.
                ddlCourts.Text = null;

                //get the list box to list only those items with the same value as that in the stateid field
                ddlCourts.DisplayMember = "Name";
                ddlCourts.ValueMember = "CourtId";
                ddlCourts.DataSource = _mListOfCourts.Where(s => s.IsActive && s.StateId == selItem.StateId).OrderBy(s => s.Name);
            }
        }

        /// <summary>
        /// Toggles the form between the collapsed height, just below the Setup Scanner button, and
        /// the expanded height that shows the advance settings group. With the designer layout,
        /// collapsed is 222 + 24 + 40 = 286 and expanded is 252 + 135 + 40 = 427, and any height
        /// below the group's bottom of 387 counts as collapsed.
        /// </summary>
        private void btnAdvance_Click(object sender, EventArgs e)
        {
            if (Height < gbAdvanceSettings.Bottom)
            {
                Height = gbAdvanceSettings.Bottom + ScreenOffset;
            }
            else
            {
                Height = btnAdvanceSettings.Bottom + ScreenOffset;
            }
        }
    }
}
