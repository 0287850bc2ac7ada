// Stand-in for Patagames' PdfPrintDocument, named in the Patagames.Pdf.Net.Controls.Wpf
// namespace as FrmPdfViewer.cs and POPdfToolbar.cs name it, and used by them as a
// System.Drawing.Printing.PrintDocument (PrintDialog.Document).
// It does: know its document and settings; its own Print() returns at once, sending nothing.
// Called as a plain PrintDocument (PrintDialog.Document.Print()), it is Mono's printing of a
// document that draws nothing, which throws InvalidPrinterException where no printer is
// installed (as here).
// It does not: render pages or reach a printer. Printing is a plain stand-in.

using System.Drawing.Printing;

namespace Patagames.Pdf.Net.Controls.Wpf
{
    public class PdfPrintDocument : PrintDocument
    {
        public PdfPrintDocument(PdfDocument document, int mode = 0)
        {
            Document = document;
            Mode = mode;
        }

        public PdfDocument Document { get; private set; }

        public int Mode { get; private set; }

        public bool AutoRotate { get; set; }

        /// <summary>
        ///     Sends nothing: there is no renderer and no printer behind this stand-in.
        /// </summary>
        public new void Print()
        {
        }
    }
}

namespace Patagames.Pdf.Net.Controls.WinForms
{
    /// <summary>The same print document under the WinForms controls' namespace, as POPdfToolbar.cs names it.</summary>
    public class PdfPrintDocument : Wpf.PdfPrintDocument
    {
        public PdfPrintDocument(PdfDocument document, int mode = 0) : base(document, mode)
        {
        }
    }
}
