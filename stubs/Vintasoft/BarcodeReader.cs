// Stand-in for the VintaSoft Barcode .NET SDK's reader (namespace Vintasoft.Barcode): the
// BarcodeReader with its Settings, BarcodeType, ScanDirection, IBarcodeInfo and
// BarcodeGlobalSettings, as FrmFileBatch.cs, FrmScanBatch.cs and the other Scanning and
// FrmWorkOrder pieces call them.
// It does: hand the reading of a bitmap on to ZXing.Net: the barcode types asked for become
// ZXing's formats (Code39 becomes CODE_39), ExpectedBarcodes 1 asks for one barcode and more asks
// for several, and a scan direction that includes top-to-bottom or bottom-to-top lets ZXing try
// the image turned (AutoRotate). Each barcode found is given back with its text as Value, which
// ToString() also gives.
// It does not: check a licence (RegisterBarcodeReader accepts anything), use ScanInterval or
// AutomaticRecognition (ZXing always tries hard), or report regions, confidence or checksums.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZXing;
using ZXingReader = ZXing.BarcodeReader;

namespace Vintasoft.Barcode
{
    [Flags]
    public enum BarcodeType : long
    {
        Code39 = 32
    }

    [Flags]
    public enum ScanDirection
    {
        LeftToRight = 1,
        RightToLeft = 2,
        TopToBottom = 4,
        BottomToTop = 8
    }

    public interface IBarcodeInfo
    {
        string Value { get; }
    }

    public static class BarcodeGlobalSettings
    {
        /// <summary>
        ///     No licence is needed here: the registration is accepted as it is.
        /// </summary>
        public static void RegisterBarcodeReader(string userName, string email, string registrationData)
        {
        }
    }

    public class ReaderSettings
    {
        public ReaderSettings()
        {
            ScanBarcodeTypes = BarcodeType.Code39;
            ScanDirection = ScanDirection.LeftToRight | ScanDirection.RightToLeft;
            ScanInterval = 5;
            ExpectedBarcodes = 1;
        }

        public BarcodeType ScanBarcodeTypes { get; set; }

        public ScanDirection ScanDirection { get; set; }

        public int ScanInterval { get; set; }

        public int ExpectedBarcodes { get; set; }

        public bool AutomaticRecognition { get; set; }
    }

    public class BarcodeReader
    {
        public BarcodeReader()
        {
            Settings = new ReaderSettings();
        }

        public ReaderSettings Settings { get; private set; }

        /// <summary>
        ///     The barcodes ZXing finds in the image, none as an empty array.
        /// </summary>
        public IBarcodeInfo[] ReadBarcodes(Image image)
        {
            var bitmap = image as Bitmap ?? new Bitmap(image);
            var formats = new List<BarcodeFormat>();
            if ((Settings.ScanBarcodeTypes & BarcodeType.Code39) != 0)
            {
                formats.Add(BarcodeFormat.CODE_39);
            }

            if (formats.Count == 0)
            {
                return new IBarcodeInfo[0];
            }

            var reader = new ZXingReader
            {
                AutoRotate = (Settings.ScanDirection & (ScanDirection.TopToBottom | ScanDirection.BottomToTop)) != 0,
                Options =
                {
                    PossibleFormats = formats,
                    TryHarder = true
                }
            };

            Result[] results;
            if (Settings.ExpectedBarcodes > 1)
            {
                results = reader.DecodeMultiple(bitmap) ?? new Result[0];
            }
            else
            {
                var result = reader.Decode(bitmap);
                results = result == null ? new Result[0] : new[] {result};
            }

            return results.Select(s => (IBarcodeInfo) new BarcodeInfo(s.Text)).ToArray();
        }
    }

    internal class BarcodeInfo : IBarcodeInfo
    {
        internal BarcodeInfo(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
