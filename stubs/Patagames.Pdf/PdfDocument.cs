// Stand-in for Patagames.Pdf.Net's PdfCommon, PdfDocument, its page collection and pages, as
// FrmPdfViewer.cs, POPdfToolbar.cs, FrmFileBatch.cs and the FrmWorkOrder pieces call them.
// It does: read a PDF from a file, a stream or bytes with PDFsharp 6.2.4 and give its pages
// (count, current page, rotation), make a new document, import a range of pages from another
// document ("1", "2-4", "1,3") and save the result as a PDF. PdfCommon.Initialize does nothing:
// there is no PDFium here.
// It does not: render pages, fill forms or follow links. Page text is not extracted: a page's
// Text is empty, so searching it finds nothing. Rotation is kept on the page object and is not
// written when the document is saved. Encrypted documents open only with PDFsharp's means.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Patagames.Pdf.Enums;
using PdfSharp.Pdf.IO;
using SharpDocument = PdfSharp.Pdf.PdfDocument;

namespace Patagames.Pdf.Net
{
    public static class PdfCommon
    {
        /// <summary>
        ///     Nothing to set up: there is no PDFium library behind this stand-in.
        /// </summary>
        public static void Initialize(string licenseKey = null, string specificPath = null, string iconsPath = null)
        {
        }
    }

    public class PdfDocument : IDisposable
    {
        private readonly byte[] _data;

        private PdfDocument(SharpDocument document, byte[] data)
        {
            Document = document;
            _data = data;
            Pages = new PdfPageCollection(this);
            for (var i = 0; i < document.PageCount; i++)
            {
                Pages.AddPage();
            }
        }

        public PdfPageCollection Pages { get; private set; }

        internal SharpDocument Document { get; private set; }

        /// <summary>
        ///     Opens a PDF file. Forms are not supported: pass null for forms.
        /// </summary>
        public static PdfDocument Load(string path, object forms = null, string password = null)
        {
            return Load(File.ReadAllBytes(path), forms, password);
        }

        public static PdfDocument Load(Stream stream, object forms = null, string password = null)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return Load(copy.ToArray(), forms, password);
            }
        }

        public static PdfDocument Load(byte[] data, object forms = null, string password = null)
        {
            var document = password == null
                ? PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Modify)
                : PdfReader.Open(new MemoryStream(data), password, PdfDocumentOpenMode.Modify);
            return new PdfDocument(document, data);
        }

        /// <summary>
        ///     A new document with no pages. Forms are not supported: pass null for forms.
        /// </summary>
        public static PdfDocument CreateNew(object forms = null)
        {
            return new PdfDocument(new SharpDocument(), null);
        }

        public void Save(Stream stream, SaveFlags flags, int version = 0)
        {
            Document.Save(stream, false);
        }

        /// <summary>
        ///     The same document opened for importing its pages into another one.
        /// </summary>
        internal SharpDocument OpenForImport()
        {
            byte[] data = _data;
            if (data == null)
            {
                using (var stream = new MemoryStream())
                {
                    Document.Save(stream, false);
                    data = stream.ToArray();
                }
            }

            return PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Import);
        }

        public void Dispose()
        {
            Document.Dispose();
        }
    }

    public class PdfPageCollection
    {
        private readonly PdfDocument _owner;
        private readonly List<PdfPage> _pages = new List<PdfPage>();

        internal PdfPageCollection(PdfDocument owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _pages.Count; }
        }

        /// <summary>
        ///     The current page's index, kept for the viewer and the toolbar; -1 when there are no
        ///     pages.
        /// </summary>
        public int CurrentIndex { get; set; }

        public PdfPage this[int index]
        {
            get { return _pages[index]; }
        }

        /// <summary>
        ///     Copies the pages named by pageRange (1-based: "3", "1-4", "1,3,5-7"; empty or null
        ///     means every page) from sourceDoc into this document, before the page at insertIndex.
        /// </summary>
        public bool ImportPages(PdfDocument sourceDoc, string pageRange, int insertIndex)
        {
            var source = sourceDoc.OpenForImport();
            var numbers = ParseRange(pageRange, source.PageCount);
            var position = Math.Max(0, Math.Min(insertIndex, _pages.Count));
            foreach (var number in numbers)
            {
                _owner.Document.Pages.Insert(position, source.Pages[number - 1]);
                var page = new PdfPage {Rotation = sourceDoc.Pages[number - 1].Rotation};
                _pages.Insert(position, page);
                position++;
            }

            return true;
        }

        internal void AddPage()
        {
            _pages.Add(new PdfPage());
        }

        private static List<int> ParseRange(string pageRange, int pageCount)
        {
            var numbers = new List<int>();
            if (string.IsNullOrWhiteSpace(pageRange))
            {
                numbers.AddRange(Enumerable.Range(1, pageCount));
                return numbers;
            }

            foreach (var part in pageRange.Split(','))
            {
                var bounds = part.Split('-');
                var first = int.Parse(bounds[0].Trim());
                var last = bounds.Length > 1 ? int.Parse(bounds[1].Trim()) : first;
                if (first < 1 || last > pageCount || first > last)
                {
                    throw new ArgumentOutOfRangeException(nameof(pageRange),
                        "Page range '" + pageRange + "' does not fit a document of " + pageCount + " pages.");
                }

                for (var number = first; number <= last; number++)
                {
                    numbers.Add(number);
                }
            }

            return numbers;
        }
    }

    public class PdfPage
    {
        internal PdfPage()
        {
            Text = new PdfText();
        }

        public PageRotate Rotation { get; set; }

        /// <summary>
        ///     The page's text: always empty here (no text is extracted).
        /// </summary>
        public PdfText Text { get; private set; }
    }

    /// <summary>
    ///     A page's text. This stand-in extracts none: CountChars is 0 and every answer is empty.
    /// </summary>
    public class PdfText
    {
        public int CountChars
        {
            get { return 0; }
        }

        public string GetText(int index, int count)
        {
            return string.Empty;
        }

        public PdfTextInfo GetTextInfo(int index, int count)
        {
            return new PdfTextInfo();
        }

        public string GetBoundedText(FS_RECTF rect)
        {
            return string.Empty;
        }
    }

    public class PdfTextInfo
    {
        public PdfTextInfo()
        {
            Rects = new List<FS_RECTF>();
        }

        public IList<FS_RECTF> Rects { get; private set; }
    }

    public class PdfLink
    {
        public PdfAction Action { get; set; }
    }

    public class PdfAction
    {
        public string ActionUrl { get; set; }
    }
}

namespace Patagames.Pdf.Net.EventArguments
{
    public class PdfBeforeLinkClickedEventArgs : EventArgs
    {
        public PdfBeforeLinkClickedEventArgs(PdfLink link)
        {
            Link = link;
        }

        public PdfLink Link { get; private set; }

        public bool Cancel { get; set; }
    }
}
