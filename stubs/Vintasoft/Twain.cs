// Stand-in for the VintaSoft TWAIN .NET SDK (namespace Vintasoft.Twain), as FrmScanAttachment.cs,
// FrmScanBatch.cs, FrmScanStandingOrder.cs and FrmFileAttachment.cs call it. The scanner is a
// device: this is a plain stand-in, kept simple.
// It does: a DeviceManager that opens with one device, "TWAIN Stand-in Scanner", which has a
// document feeder and reports the page size, pixel type and feeder capabilities, and keeps the
// settings put on it. Its AcquireModal hands back, one call each, the images found in the folder
// named by the environment variable VINTASOFT_TWAIN_SOURCE_DIR (*.png, *.jpg, *.jpeg, *.bmp,
// *.gif, *.tif, *.tiff, in name order; all of them when the feeder is enabled, else the first;
// at most XferCount when that is above 0) as ImageAcquired, then Finished. With the variable
// unset or no image there, it answers ScanFailed. After that (and on a device that is not open)
// it answers None, until the device is closed and opened again. An acquired image gives its
// Bitmap, or a PDF page of it written with PDFsharp 6.2.4 (appended to the PDF already in the
// stream when PdfMultiPage is set; author and title from PdfDocumentInfo; the page is the
// image's size at the image's own resolution).
// It does not: talk to TWAIN or any scanner, show a scanner dialog, change images by the pixel
// type, resolution or page size set, compress as PdfImageCompression, JpegQuality or
// PdfACompatible ask, or check a licence (TwainEnvironment.Register accepts anything).
// Several names the screens use for one thing have one value: PageSize Letter/UsLetter/USLetter;
// DeviceState Open/Opened; AcquireModalState ImageAcquired/Successful, ScanCompleted/Finished,
// ScanCanceled/AcquiringCanceled, ScanFailed/AcquiringFailed and None/Closed; and the
// capability ids in both spellings (ICapPixelType/ICAP_PIXELTYPE...).

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using SharpDocument = PdfSharp.Pdf.PdfDocument;

namespace Vintasoft.Twain
{
    public enum AcquireModalState
    {
        None = 0,
        Closed = None,
        ImageAcquired = 1,
        Successful = ImageAcquired,
        ScanCompleted = 2,
        Finished = ScanCompleted,
        ScanCanceled = 3,
        AcquiringCanceled = ScanCanceled,
        ScanFailed = 4,
        AcquiringFailed = ScanFailed,
        DeviceClosed = 5,
        FormClosed = 6
    }

    public enum DeviceState
    {
        Closed = 0,
        Opened = 1,
        Open = Opened
    }

    public enum DeviceCapabilityId
    {
        ICapSupportedSizes = 1,
        ICAP_SUPPORTEDSIZES = ICapSupportedSizes,
        ICapPixelType = 2,
        ICAP_PIXELTYPE = ICapPixelType,
        CapFeederEnabled = 3,
        CAP_FEEDERENABLED = CapFeederEnabled
    }

    public enum PageSize
    {
        None = 0,
        UsLetter = 1,
        USLetter = UsLetter,
        Letter = UsLetter
    }

    public enum PixelType
    {
        BW = 0,
        Gray = 1,
        RGB = 2
    }

    public enum TransferMode
    {
        Native = 0,
        Memory = 1
    }

    public enum ImageFileFormat
    {
        Pdf = 0
    }

    public enum PdfImageCompression
    {
        AutoDetect = 0,
        Fax4 = 1,
        Jpeg = 2
    }

    public static class TwainEnvironment
    {
        /// <summary>
        ///     No licence is needed here: the registration is accepted as it is.
        /// </summary>
        public static void Register(string userName, string email, string registrationData)
        {
        }
    }

    public class TwainDeviceManagerException : Exception
    {
        public TwainDeviceManagerException(string message) : base(message)
        {
        }
    }

    public class DeviceManager
    {
        public DeviceManager(IWin32Window owner)
        {
            Devices = new DeviceCollection();
            Devices.Add(new Device(this, new DeviceInfo("TWAIN Stand-in Scanner", "2.4")));
        }

        public bool IsOpen { get; private set; }

        public DeviceCollection Devices { get; private set; }

        public void Open()
        {
            IsOpen = true;
        }

        /// <summary>
        ///     Closes the manager and any device still open.
        /// </summary>
        public void Close()
        {
            foreach (var device in Devices)
            {
                if (device.State == DeviceState.Opened)
                {
                    device.Close();
                }
            }

            IsOpen = false;
        }
    }

    public class DeviceCollection : List<Device>
    {
        private int _currentIndex = -1;

        /// <summary>
        ///     The selected device's index: the first device unless another is chosen, -1 with
        ///     none.
        /// </summary>
        public int CurrentIndex
        {
            get { return _currentIndex < 0 && Count > 0 ? 0 : _currentIndex; }
            set { _currentIndex = value; }
        }
    }

    public class DeviceInfo
    {
        public DeviceInfo(string productName, string twainVersion)
        {
            ProductName = productName;
            TwainVersion = twainVersion;
        }

        public string ProductName { get; private set; }

        public string TwainVersion { get; private set; }
    }

    public class DeviceCapability
    {
        public DeviceCapability(DeviceCapabilityId id)
        {
            Id = id;
        }

        public DeviceCapabilityId Id { get; private set; }
    }

    public class DeviceCapabilityCollection : List<DeviceCapability>
    {
        /// <summary>
        ///     The capability with that id, or null when the device has none.
        /// </summary>
        public DeviceCapability Find(DeviceCapabilityId id)
        {
            return this.FirstOrDefault(s => s.Id == id);
        }
    }

    public class DocumentFeeder
    {
        public bool Enabled { get; set; }
    }

    public struct Resolution
    {
        public Resolution(float horizontal, float vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        public float Horizontal { get; private set; }

        public float Vertical { get; private set; }
    }

    public class Device
    {
        public const string SourceDirectoryVariable = "VINTASOFT_TWAIN_SOURCE_DIR";

        private static readonly string[] ImageExtensions = {".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff"};

        private readonly DeviceManager _manager;
        private Queue<string> _pending;
        private bool _acquisitionDone;

        internal Device(DeviceManager manager, DeviceInfo info)
        {
            _manager = manager;
            Info = info;
            Capabilities = new DeviceCapabilityCollection
            {
                new DeviceCapability(DeviceCapabilityId.ICapSupportedSizes),
                new DeviceCapability(DeviceCapabilityId.ICapPixelType),
                new DeviceCapability(DeviceCapabilityId.CapFeederEnabled)
            };
            DocumentFeeder = new DocumentFeeder();
            AcquiredImages = new AcquiredImageCollection();
            Resolution = new Resolution(200, 200);
            XferCount = -1;
        }

        public DeviceInfo Info { get; private set; }

        public DeviceState State { get; private set; }

        public DeviceCapabilityCollection Capabilities { get; private set; }

        public TransferMode TransferMode { get; set; }

        public bool ShowUI { get; set; }

        public bool DisableAfterAcquire { get; set; }

        public PageSize PageSize { get; set; }

        public PixelType PixelType { get; set; }

        public Resolution Resolution { get; private set; }

        public bool FeederPresent
        {
            get { return true; }
        }

        public DocumentFeeder DocumentFeeder { get; private set; }

        public int XferCount { get; set; }

        public AcquiredImageCollection AcquiredImages { get; private set; }

        public void Open()
        {
            if (!_manager.IsOpen)
            {
                throw new TwainDeviceManagerException("The device manager is not open.");
            }

            State = DeviceState.Opened;
            _pending = null;
            _acquisitionDone = false;
        }

        public void Close()
        {
            State = DeviceState.Closed;
            _pending = null;
            _acquisitionDone = false;
        }

        public void SetResolution(float horizontal, float vertical)
        {
            Resolution = new Resolution(horizontal, vertical);
        }

        /// <summary>
        ///     One step of an acquisition: ImageAcquired for each image in the source folder, then
        ///     Finished; ScanFailed when there is no image; None once that is over or when the
        ///     device is not open.
        /// </summary>
        public AcquireModalState AcquireModal()
        {
            if (State != DeviceState.Opened || _acquisitionDone)
            {
                return AcquireModalState.None;
            }

            if (_pending == null)
            {
                var files = SourceImageFiles();
                if (!DocumentFeeder.Enabled)
                {
                    files = files.Take(1).ToList();
                }

                if (XferCount > 0)
                {
                    files = files.Take(XferCount).ToList();
                }

                if (files.Count == 0)
                {
                    _acquisitionDone = true;
                    return AcquireModalState.ScanFailed;
                }

                _pending = new Queue<string>(files);
            }

            if (_pending.Count == 0)
            {
                _acquisitionDone = true;
                return AcquireModalState.Finished;
            }

            AcquiredImages.Add(new AcquiredImage(File.ReadAllBytes(_pending.Dequeue()), AcquiredImages));
            return AcquireModalState.ImageAcquired;
        }

        private static List<string> SourceImageFiles()
        {
            var folder = Environment.GetEnvironmentVariable(SourceDirectoryVariable);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return new List<string>();
            }

            return Directory.GetFiles(folder)
                .Where(s => ImageExtensions.Contains(Path.GetExtension(s).ToLowerInvariant()))
                .OrderBy(s => s, StringComparer.Ordinal)
                .ToList();
        }
    }

    public class PdfDocumentInfo
    {
        public string Author { get; set; }

        public string Title { get; set; }
    }

    public class AcquiredImageCollection : List<AcquiredImage>
    {
        public AcquiredImageCollection()
        {
            PdfDocumentInfo = new PdfDocumentInfo();
        }

        public AcquiredImage Last
        {
            get { return Count > 0 ? this[Count - 1] : null; }
        }

        public bool AutoClean { get; set; }

        public bool PdfMultiPage { get; set; }

        public bool PdfACompatible { get; set; }

        public PdfDocumentInfo PdfDocumentInfo { get; private set; }

        public PdfImageCompression PdfImageCompression { get; set; }

        public int JpegQuality { get; set; }
    }

    public class AcquiredImage
    {
        private readonly byte[] _fileData;
        private readonly AcquiredImageCollection _owner;

        internal AcquiredImage(byte[] fileData, AcquiredImageCollection owner)
        {
            _fileData = fileData;
            _owner = owner;
        }

        /// <summary>
        ///     A new Bitmap of the image (the caller owns it).
        /// </summary>
        public Bitmap GetAsBitmap()
        {
            using (var image = Image.FromStream(new MemoryStream(_fileData)))
            {
                var bitmap = new Bitmap(image);
                bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                return bitmap;
            }
        }

        public MemoryStream GetAsStream(ImageFileFormat format)
        {
            var stream = new MemoryStream();
            Save(stream, format);
            stream.Position = 0;
            return stream;
        }

        public void SaveToStream(Stream stream, ImageFileFormat format)
        {
            Save(stream, format);
        }

        /// <summary>
        ///     Writes the image as a one-page PDF, or, when PdfMultiPage is set and the stream
        ///     already holds a PDF, adds it as a further page of that PDF.
        /// </summary>
        public void Save(Stream stream, ImageFileFormat format)
        {
            SharpDocument document;
            var append = _owner.PdfMultiPage && stream.CanSeek && stream.Length > 0;
            if (append)
            {
                var existing = new MemoryStream();
                stream.Position = 0;
                stream.CopyTo(existing);
                existing.Position = 0;
                document = PdfReader.Open(existing, PdfDocumentOpenMode.Modify);
            }
            else
            {
                document = new SharpDocument();
            }

            using (document)
            {
                document.Info.Author = _owner.PdfDocumentInfo.Author ?? string.Empty;
                document.Info.Title = _owner.PdfDocumentInfo.Title ?? string.Empty;
                AddPage(document);

                if (append)
                {
                    stream.Position = 0;
                    stream.SetLength(0);
                }

                document.Save(stream, false);
            }
        }

        private void AddPage(SharpDocument document)
        {
            using (var bitmap = GetAsBitmap())
            using (var png = new MemoryStream())
            {
                bitmap.Save(png, ImageFormat.Png);
                png.Position = 0;
                using (var image = XImage.FromStream(png))
                {
                    var page = document.AddPage();
                    var dpiX = bitmap.HorizontalResolution > 0 ? bitmap.HorizontalResolution : 96f;
                    var dpiY = bitmap.VerticalResolution > 0 ? bitmap.VerticalResolution : 96f;
                    var width = bitmap.Width * 72.0 / dpiX;
                    var height = bitmap.Height * 72.0 / dpiY;
                    page.Width = XUnit.FromPoint(width);
                    page.Height = XUnit.FromPoint(height);
                    using (var graphics = XGraphics.FromPdfPage(page))
                    {
                        graphics.DrawImage(image, 0, 0, width, height);
                    }
                }
            }
        }
    }
}
