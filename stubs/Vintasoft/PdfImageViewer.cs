// Stand-in for Vintasoft.Barcode.PdfImageViewer, as FrmFileBatch.cs calls it: it gives the
// images embedded in a PDF's pages, for the barcode reader.
// It does: read the PDF with PDFsharp 6.2.4 and, for each page, name the image XObjects of the
// page's own resources and decode one into a Bitmap: JPEG (DCTDecode) images, and images that
// are uncompressed or Flate-compressed (PNG-predicted too) with 1, 2, 4 or 8 bits per component
// in DeviceGray, DeviceRGB, DeviceCMYK or an Indexed palette on those (what PDFsharp itself
// writes for PNG, BMP and JPEG images).
// It does not: render pages, look into form XObjects or inline images, apply soft masks, or
// decode CCITT fax, JBIG2 or JPEG 2000 images: GetImage throws NotSupportedException for those
// (FrmFileBatch skips an image it cannot get).

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using SharpDocument = PdfSharp.Pdf.PdfDocument;

namespace Vintasoft.Barcode
{
    public class PdfImageViewer : IDisposable
    {
        private SharpDocument _document;

        public PdfImageViewer(string filename)
        {
            _document = PdfReader.Open(new MemoryStream(File.ReadAllBytes(filename)), PdfDocumentOpenMode.Import);
        }

        /// <summary>
        ///     Reads the whole stream, from its start when it can seek.
        /// </summary>
        public PdfImageViewer(Stream stream)
        {
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }

            var copy = new MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            _document = PdfReader.Open(copy, PdfDocumentOpenMode.Import);
        }

        public int PageCount
        {
            get { return _document.PageCount; }
        }

        /// <summary>
        ///     The names (resource keys such as "/I0") of the images on a page.
        /// </summary>
        public string[] GetImageNames(int pageIndex)
        {
            return GetImages(pageIndex).Keys.ToArray();
        }

        public Image GetImage(int pageIndex, string imageName)
        {
            PdfDictionary image;
            if (!GetImages(pageIndex).TryGetValue(imageName, out image))
            {
                throw new ArgumentException("Page " + pageIndex + " has no image named " + imageName + ".", nameof(imageName));
            }

            return DecodeImage(image);
        }

        public void Dispose()
        {
            _document?.Dispose();
            _document = null;
        }

        private Dictionary<string, PdfDictionary> GetImages(int pageIndex)
        {
            var images = new Dictionary<string, PdfDictionary>();
            var page = _document.Pages[pageIndex];
            var resources = page.Elements.GetDictionary("/Resources");
            var xObjects = resources?.Elements.GetDictionary("/XObject");
            if (xObjects == null)
            {
                return images;
            }

            foreach (var key in xObjects.Elements.Keys)
            {
                var item = xObjects.Elements[key];
                var reference = item as PdfReference;
                var dictionary = (reference != null ? reference.Value : item) as PdfDictionary;
                if (dictionary != null && dictionary.Elements.GetName("/Subtype") == "/Image")
                {
                    images.Add(key, dictionary);
                }
            }

            return images;
        }

        private static Image DecodeImage(PdfDictionary image)
        {
            var filters = FilterNames(image);
            if (filters.Count == 1 && filters[0] == "/DCTDecode")
            {
                return new Bitmap(new MemoryStream(image.Stream.Value));
            }

            if (filters.Any(s => s != "/FlateDecode"))
            {
                throw new NotSupportedException("Images with the filter " + string.Join(" ", filters) + " are not read by this stand-in.");
            }

            var data = filters.Count == 0 ? image.Stream.Value : image.Stream.UnfilteredValue;
            return DecodeSamples(image, data);
        }

        private static List<string> FilterNames(PdfDictionary image)
        {
            var names = new List<string>();
            var filter = Resolve(image.Elements["/Filter"]);
            var array = filter as PdfArray;
            if (array != null)
            {
                names.AddRange(array.Elements.Select(s => Resolve(s).ToString()));
            }
            else if (filter != null)
            {
                names.Add(filter.ToString());
            }

            return names;
        }

        private static PdfItem Resolve(PdfItem item)
        {
            var reference = item as PdfReference;
            return reference != null ? reference.Value : item;
        }

        /// <summary>
        ///     Turns the image's samples into a 32-bit bitmap through its colour space.
        /// </summary>
        private static Image DecodeSamples(PdfDictionary image, byte[] data)
        {
            var width = image.Elements.GetInteger("/Width");
            var height = image.Elements.GetInteger("/Height");
            var isMask = image.Elements.GetBoolean("/ImageMask");
            var bits = isMask ? 1 : image.Elements.GetInteger("/BitsPerComponent");

            var colorSpace = Resolve(image.Elements["/ColorSpace"]);
            string baseSpace;
            byte[] palette = null;
            var indexed = colorSpace as PdfArray;
            if (indexed != null && indexed.Elements.Count == 4 && Resolve(indexed.Elements[0]).ToString() == "/Indexed")
            {
                baseSpace = Resolve(indexed.Elements[1]).ToString();
                var lookup = Resolve(indexed.Elements[3]);
                var lookupString = lookup as PdfString;
                var lookupStream = lookup as PdfDictionary;
                if (lookupString != null)
                {
                    palette = lookupString.Value.Select(s => (byte) s).ToArray();
                }
                else if (lookupStream != null)
                {
                    palette = lookupStream.Stream.UnfilteredValue;
                }
            }
            else if (isMask)
            {
                baseSpace = "/DeviceGray";
            }
            else
            {
                baseSpace = colorSpace == null ? "/DeviceGray" : colorSpace.ToString();
            }

            int baseComponents;
            switch (baseSpace)
            {
                case "/DeviceGray":
                case "/CalGray":
                    baseComponents = 1;
                    break;
                case "/DeviceRGB":
                case "/CalRGB":
                    baseComponents = 3;
                    break;
                case "/DeviceCMYK":
                    baseComponents = 4;
                    break;
                default:
                    throw new NotSupportedException("Images in the colour space " + baseSpace + " are not read by this stand-in.");
            }

            var components = palette != null ? 1 : baseComponents;
            if (bits != 1 && bits != 2 && bits != 4 && bits != 8)
            {
                throw new NotSupportedException("Images with " + bits + " bits per component are not read by this stand-in.");
            }

            // A Decode array of [1 0] on a one-component image turns its samples round. An image
            // mask paints (black) where its sample is 0, so 0 is black there too.
            var invert = false;
            var decode = Resolve(image.Elements["/Decode"]) as PdfArray;
            if (decode != null && components == 1 && decode.Elements.Count == 2)
            {
                invert = decode.Elements.GetReal(0) > decode.Elements.GetReal(1);
            }

            var rowBytes = (width * components * bits + 7) / 8;
            if (data.Length < rowBytes * height)
            {
                throw new InvalidDataException("The image's data is shorter than its size says.");
            }

            var maxSample = (1 << bits) - 1;
            var pixels = new int[width * height];
            var samples = new int[components];
            for (var y = 0; y < height; y++)
            {
                var rowStart = y * rowBytes;
                for (var x = 0; x < width; x++)
                {
                    for (var c = 0; c < components; c++)
                    {
                        var bitIndex = (x * components + c) * bits;
                        var value = data[rowStart + bitIndex / 8];
                        samples[c] = (value >> (8 - bits - bitIndex % 8)) & maxSample;
                    }

                    int r, g, b;
                    if (palette != null)
                    {
                        var offset = samples[0] * baseComponents;
                        ToRgb(baseComponents, i => offset + i < palette.Length ? palette[offset + i] : 0, out r, out g, out b);
                    }
                    else
                    {
                        ToRgb(baseComponents, i => samples[i] * 255 / maxSample, out r, out g, out b);
                        if (invert)
                        {
                            r = 255 - r;
                            g = 255 - g;
                            b = 255 - b;
                        }
                    }

                    pixels[y * width + x] = (255 << 24) | (r << 16) | (g << 8) | b;
                }
            }

            var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            var locked = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (var y = 0; y < height; y++)
            {
                Marshal.Copy(pixels, y * width, locked.Scan0 + y * locked.Stride, width);
            }

            bitmap.UnlockBits(locked);
            return bitmap;
        }

        private static void ToRgb(int components, Func<int, int> component, out int r, out int g, out int b)
        {
            if (components == 1)
            {
                r = g = b = component(0);
            }
            else if (components == 3)
            {
                r = component(0);
                g = component(1);
                b = component(2);
            }
            else
            {
                var k = component(3);
                r = 255 - Math.Min(255, component(0) + k);
                g = 255 - Math.Min(255, component(1) + k);
                b = 255 - Math.Min(255, component(2) + k);
            }
        }
    }
}
