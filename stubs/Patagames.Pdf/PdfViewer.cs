// Stand-in for Patagames.Pdf.Net.Controls.WinForms.PdfViewer and its enums and HighlightInfo,
// as FrmPdfViewer.Designer.cs, FrmPdfViewer.cs, POPdfToolbar.cs and the FrmWorkOrder pieces set
// and call them.
// It does: load a document from bytes, a stream or a file (read by PDFsharp, see PdfDocument.cs),
// raise DocumentLoaded, keep the current page (raising CurrentPageChanged when it changes), the
// zoom and size mode, page rotations (RotatePage turns a page by the given quarter turns), and
// every display setting the designer sets.
// It does not: render, scroll, highlight or draw anything (its area shows only its BackColor),
// select text, or raise BeforeLinkClicked (no link can be clicked). A PDF renderer: a plain
// stand-in.

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net.EventArguments;

namespace Patagames.Pdf.Net.Controls.WinForms
{
    public enum SizeModes
    {
        BestFit,
        FitToWidth,
        FitToHeight,
        Zoom
    }

    public enum ViewModes
    {
        Vertical
    }

    public enum MouseModes
    {
        Default
    }

    public class HighlightInfo
    {
        public int CharIndex { get; set; }

        public int CharsCount { get; set; }

        public Color Color { get; set; }
    }

    public class PdfViewer : Panel
    {
        private PdfDocument _document;
        private int _currentIndex = -1;

        public event EventHandler DocumentLoaded;

        public event EventHandler CurrentPageChanged;

        public event EventHandler<PdfBeforeLinkClickedEventArgs> BeforeLinkClicked;

        public PdfDocument Document
        {
            get { return _document; }
            set
            {
                _document = value;
                CurrentIndex = _document != null && _document.Pages.Count > 0 ? 0 : -1;
            }
        }

        /// <summary>
        ///     The current page's index: -1 with no document, else held within the pages. A change
        ///     raises CurrentPageChanged.
        /// </summary>
        public int CurrentIndex
        {
            get { return _currentIndex; }
            set
            {
                var index = value;
                if (_document == null || _document.Pages.Count == 0)
                {
                    index = -1;
                }
                else
                {
                    index = Math.Max(0, Math.Min(index, _document.Pages.Count - 1));
                    _document.Pages.CurrentIndex = index;
                }

                if (index == _currentIndex) return;
                _currentIndex = index;
                CurrentPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public float Zoom { get; set; } = 1f;

        public SizeModes SizeMode { get; set; } = SizeModes.FitToWidth;

        public ViewModes ViewMode { get; set; }

        public MouseModes MouseMode { get; set; }

        public bool AllowSetDocument { get; set; }

        public Color CurrentPageHighlightColor { get; set; }

        public Color FormHighlightColor { get; set; }

        public BlendTypes FormsBlendMode { get; set; }

        public string LoadingIconText { get; set; }

        public ContentAlignment PageAlign { get; set; }

        public bool PageAutoDispose { get; set; }

        public Color PageBackColor { get; set; }

        public Color PageBorderColor { get; set; }

        public Padding PageMargin { get; set; }

        public Color PageSeparatorColor { get; set; }

        public RenderFlags RenderFlags { get; set; }

        public bool ShowCurrentPageHighlight { get; set; }

        public bool ShowLoadingIcon { get; set; }

        public bool ShowPageSeparator { get; set; }

        public Color TextSelectColor { get; set; }

        public int TilesCount { get; set; }

        public bool UseProgressiveRender { get; set; }

        public void LoadDocument(byte[] data, string password = null)
        {
            Document = PdfDocument.Load(data, null, password);
            DocumentLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void LoadDocument(Stream stream, string password = null)
        {
            Document = PdfDocument.Load(stream, null, password);
            DocumentLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void LoadDocument(string path, string password = null)
        {
            Document = PdfDocument.Load(path, null, password);
            DocumentLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void ScrollToPage(int index)
        {
            CurrentIndex = index;
        }

        /// <summary>
        ///     Nothing scrolls here.
        /// </summary>
        public void ScrollToChar(int charIndex)
        {
        }

        /// <summary>
        ///     Turns the page by the given quarter turns clockwise, added to its rotation.
        /// </summary>
        public void RotatePage(int pageIndex, PageRotate angle)
        {
            var page = _document.Pages[pageIndex];
            page.Rotation = (PageRotate) (((int) page.Rotation + (int) angle) % 4);
            Invalidate();
        }

        /// <summary>
        ///     Nothing is drawn here, so highlights are not kept.
        /// </summary>
        public void HighlightText(int pageIndex, HighlightInfo highlightInfo)
        {
        }

        public void RemoveHighlightFromText()
        {
        }
    }
}
