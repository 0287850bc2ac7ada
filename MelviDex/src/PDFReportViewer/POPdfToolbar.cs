/*
 * Toolbar user control that drives an attached Patagames PdfViewer: printing, page navigation,
 * zoom, text search with cycling through matches, and page rotation. Every handler does nothing
 * until the pdfViewer property holds a viewer with a loaded document and page collection.
 * Navigation, search and rotation share the page position, kept both in the viewer's CurrentIndex
 * and in Document.Pages.CurrentIndex. Search keeps its state between clicks in _lastSearch,
 * _locationFind and _lastIndex, so a repeated click with the same text steps through the stored
 * matches instead of searching again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Controls.WinForms;

namespace MelviDex.PDFReportViewer
{
    public partial class POPdfToolbar : UserControl
    {
        /// <summary>
        /// Backing values are ShrinkToMargin = 0 and CutMargin = 1.
        /// </summary>
        public enum PdfPrintMode : int
        {
            ShrinkToMargin,
            CutMargin
        }

        /// <summary>
        /// DefaultValue only informs the designer and serializer; it does not assign the property.
        /// </summary>
        [DefaultValue(PdfPrintMode.CutMargin)]
        public PdfPrintMode DefaultPrintMode { get; set; }

        private PdfViewer _pdfViewer;
        private string _lastSearch;
        /// <summary>
        /// Matches as (page index, character index on that page), sorted in reading order by
        /// HighlightSearch.
        /// </summary>
        private List<Tuple<int, int>> _locationFind;
        /// <summary>
        /// Position in _locationFind of the match currently shown in green.
        /// </summary>
        private int _lastIndex;

        public PdfViewer pdfViewer
        {
            get
            {
                return _pdfViewer;
            }
            set
            {

                _pdfViewer = value;
                // The label is refreshed only when a document with pages is present; otherwise it
                // keeps its previous text.
                if (_pdfViewer != null && _pdfViewer.Document != null && _pdfViewer.Document.Pages != null)
                {
                    // Shows the 1-based current page over the page count, e.g. CurrentIndex 2 in a
                    // 5-page document gives "3/5".
                    lblPageInfo.Text = String.Format("{0}/{1}", pdfViewer.CurrentIndex + 1, pdfViewer.Document.Pages.Count);

                }

            }
        }

        public POPdfToolbar()
        {
            InitializeComponent();
            // Setting this raises SelectedIndexChanged, but no viewer is attached yet, so the
            // handler returns and "Fit Width" is only selected in the list.
            ddZoomLevel.SelectedIndex = 0;
        }

        public void UpdatePages()
        {
            if (pdfViewer != null && pdfViewer.Document != null && pdfViewer.Document.Pages != null)
                lblPageInfo.Text = String.Format("{0}/{1}", pdfViewer.CurrentIndex + 1, pdfViewer.Document.Pages.Count);
        }

        private void printPDF_Click(object sender, EventArgs e)
        {
            if (pdfViewer == null || pdfViewer.Document == null || pdfViewer.Document.Pages == null)
                return;

            // Clears search highlights; the search state fields are kept, so Find Next with the
            // same text continues from the stored matches.
            pdfViewer.RemoveHighlightFromText();
            using (PrintDialog dialog = new PrintDialog())
            {
                // The print document is disposed when the dialog closes, after Print has returned.
                using (PdfPrintDocument pdfprintdDoc = new PdfPrintDocument(pdfViewer.Document))
                {
                    dialog.AllowSomePages = true;
                    dialog.Document = pdfprintdDoc;
                    dialog.UseEXDialog = true;
                    dialog.Document.PrinterSettings.FromPage = 1;
                    // Presets the range to the whole document, 1 through the page count.
                    dialog.Document.PrinterSettings.ToPage = pdfViewer.Document.Pages.Count;

                    if (dialog.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                    {

                        try
                        {
                            // A start page beyond the last page skips printing without any
                            // message.
                            if (dialog.Document.PrinterSettings.FromPage <= pdfViewer.Document.Pages.Count)
                            {
                                dialog.Document.Print();
                            }
                        }
                        catch
                        {
                            // Any exception thrown while printing ends the handler silently.
                            return;
                        }

                    }
                }
            }


        }

        private void firstPage_Click(object sender, EventArgs e)
        {
            if (pdfViewer == null || pdfViewer.Document == null || pdfViewer.Document.Pages == null)
                return;


            // Both indexes are set because prev/next and rotation read
            // Document.Pages.CurrentIndex, while the label reads the viewer's CurrentIndex.
            pdfViewer.Document.Pages.CurrentIndex = 0;
            pdfViewer.CurrentIndex = 0;
            pdfViewer.ScrollToPage(0);
            pdfViewer.PerformLayout();
            lblPageInfo.Text = String.Format("{0}/{1}", pdfViewer.CurrentIndex + 1, pdfViewer.Document.Pages.Count);
            return;

        }

        private void prevPage_Click(object sender, EventArgs e)
        {
            if (pdfViewer == null || pdfViewer.Document == null || pdfViewer.Document.Pages == null)
                return;


            // On the first page nothing moves, but the label is still refreshed.
            if (pdfViewer.Document.Pages.CurrentIndex > 0)
            {
                pdfViewer.Document.Pages.CurrentIndex--;
                pdfViewer.CurrentIndex = pdfViewer.Document.Pages.CurrentIndex;
                pdfViewer.ScrollToPage(pdfViewer.Document.Pages.CurrentIndex);
                pdfViewer.PerformLayout();

            }
            lblPageInfo.Text = String.Format("{0}/{1}", pdfViewer.CurrentIndex + 1, pdfViewer.Document.Pages.Count);
            return;

        }

        private void nextPage_Click(object sender, EventArgs e)
        {
            if (pdfViewer == null || pdfViewer.Document == null || pdfViewer.Document.Pages == null)
                return;



            // Upper bound is Count - 1, e.g. with 5 pages index 4 is the last reachable.
            if (pdfViewer.Document.Pages.CurrentIndex < pdfViewer.Document.Pages.Count - 1)
            {
                pdfViewer.Document.Pages.CurrentIndex++;
                pdfViewer.CurrentIndex = pdfViewer.Document.Pages.CurrentIndex;
                pdfViewer.ScrollToPage(pdfViewer.Document.Pages.CurrentIndex);
                pdfViewer.PerformLayout();
            }
            lblPageInfo.Text = String.Format("{0}/{1}", pdfViewer.CurrentIndex + 1, pdfViewer.Document.Pages.Count);
            return;


        }

        private void lastPage_Click(object sender, EventArgs e)
        {


            if (pdfViewer == null || pdfViewer.Document == null || pdfViewer.Document.Pages == null)
                return;


            pdfViewer.Document.Pages.CurrentIndex = pdfViewer.Document.Pages.Count - 1;
            pdfViewer.CurrentIndex = pdfViewer.Document.Pages.CurrentIndex;
            pdfViewer.ScrollToPage(pdfViewer.Document.Pages.CurrentIndex);
            pdfViewer.PerformLayout();
            lblPageInfo.Text = String.Format("{0}/{1}", pdfViewer.CurrentIndex + 1, pdfViewer.Document.Pages.Count);
            return;

        }

        private void ddZoomLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pdfViewer == null || pdfViewer.Document == null || pdfViewer.Document.Pages == null)
                return;

            string item = (ddZoomLevel.SelectedItem as String);

            if (item == null)
                return;

            if (item.Equals("Fit Width"))
            {
                // Zoom is reset to 1 before the fit modes so a previous percentage does not carry
                // over.
                pdfViewer.Zoom = 1f;
                pdfViewer.SizeMode = SizeModes.FitToWidth;
            }
            if (item.Equals("Fit Height"))
            {
                pdfViewer.Zoom = 1f;
                pdfViewer.SizeMode = SizeModes.FitToHeight;
            }
            if (item.Equals("Fit Best"))
            {
                pdfViewer.Zoom = 1f;

                pdfViewer.SizeMode = SizeModes.BestFit;
            }

            float zoom;
            // For "Zoom 125%": Split gives "125%", the '%' becomes a space giving "125 ", TryParse
            // accepts the trailing white space and yields 125, and Zoom becomes 1.25. The fit
            // entries fail the "Zoom " prefix and skip this block.
            if (item.StartsWith("Zoom ") && float.TryParse(item.Split(' ')[1].Replace('%', ' '), out zoom))
            {
                pdfViewer.SizeMode = SizeModes.Zoom;
                pdfViewer.Zoom = zoom / 100f;
            }

            pdfViewer.PerformLayout();

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (pdfViewer == null || pdfViewer.Document == null || pdfViewer.Document.Pages == null)
            {
                // No viewer or blank text resets the search state so the next search starts fresh;
                // the matches label is left unchanged.
                _lastIndex = 0;
                _locationFind = null;
                _lastSearch = null;
                return;
            }

            if (String.IsNullOrWhiteSpace(txtSearchPDF.Text))
            {
                _lastIndex = 0;
                _locationFind = null;
                _lastSearch = null;
                return;
            }

            var search = txtSearchPDF.Text;

            // Same text as the last search (ignoring case) steps to the next stored match instead
            // of searching again.
            if (_lastSearch != null && search.Equals(_lastSearch, StringComparison.CurrentCultureIgnoreCase))
            {
                if (_locationFind != null && _locationFind.Count > 0)
                {

                    // Repaints the current match yellow, replacing its green highlight, before
                    // moving on.
                    pdfViewer.HighlightText(_locationFind[_lastIndex].Item1, new HighlightInfo { CharIndex = _locationFind[_lastIndex].Item2, CharsCount = _lastSearch.Length, Color = Color.Yellow });
                    // Wraps around: with 3 matches, _lastIndex 2 becomes 0 and the label reads "1
                    // of 3 found".
                    if (_lastIndex == _locationFind.Count - 1)
                        _lastIndex = 0;
                    else
                        _lastIndex++;

                    lblMatches.Text = $"{_lastIndex + 1} of {_locationFind.Count} found";
                    GotoSearchWord(_locationFind[_lastIndex]);
                }
            }
            else
            {
                _lastSearch = search;
                _lastIndex = 0;
                // New text: rescans every page, highlights all matches yellow and shows the first
                // one in green.
                _locationFind = HighlightSearch(search, true, true, 0, pdfViewer.Document.Pages.Count);

                if (_locationFind != null && _locationFind.Count > 0)
                {
                    lblMatches.Text = $"{_lastIndex + 1} of {_locationFind.Count} found";
                    GotoSearchWord(_locationFind[_lastIndex]);
                }
                else
                {
                    lblMatches.Text = $"0 of 0 found";
                }

            }
            pdfViewer.PerformLayout();


        }

        /// <summary>
        /// Moves both page indexes to the match, scrolls to it and highlights it green; uses
        /// _lastSearch.Length for the highlight length, so _lastSearch must be set before calling.
        /// </summary>
        void GotoSearchWord(Tuple<int, int> pageAndChar)
        {

            //goto page

            pdfViewer.CurrentIndex = pageAndChar.Item1;
            pdfViewer.Document.Pages.CurrentIndex = pageAndChar.Item1; //this is important if the user uses the page buttons to move around
            pdfViewer.ScrollToPage(pageAndChar.Item1);
            //highlight text - current

            pdfViewer.ScrollToChar(pageAndChar.Item2);
            pdfViewer.HighlightText(pageAndChar.Item1, new HighlightInfo { CharIndex = pageAndChar.Item2, CharsCount = _lastSearch.Length, Color = Color.LightGreen });


        }
        List<Tuple<int, int>> HighlightSearch(string text, bool matchCase, bool wholeWord, int startPage, int endPage)
        {

            //page index, index, row, distance from the left margin.
            List<Tuple<int, int, float, float>> findings = new List<Tuple<int, int, float, float>>();


            //remove any highlighted words from the pdfviewer
            pdfViewer.RemoveHighlightFromText();


            // endPage is exclusive; the caller passes the page count to cover every page.
            for (int pageIndex = startPage; pageIndex < endPage; pageIndex++)
            {
                PdfText pageText = pdfViewer.Document.Pages[pageIndex].Text;
                // Both page text and search string are upper-cased, so matching ignores case.
                string docContents = pageText.GetText(0, pageText.CountChars).ToUpper();

                string upperSearchString = text.ToUpper();
                int index = 0;
                while (true)
                {

                    // The search resumes after the end of the previous match, so matches never
                    // overlap, e.g. "AA" in "AAA" is found only at index 0.
                    index = docContents.IndexOf(upperSearchString, index);
                    if (index == -1)
                        break;


                    PdfTextInfo pText = pageText.GetTextInfo(index, upperSearchString.Length);

                    float bottom = 99999f;
                    float left = 99999f;


                    // A match is kept only if one of its text rectangles contains the whole search
                    // string, so a match that is split across rectangles is not recorded.
                    if (pText != null && pText.Rects != null)
                    {
                        foreach (var rect in pText.Rects)
                        {
                            string boundedText = pageText.GetBoundedText(rect);

                            if (boundedText != null)
                            {
                                if (boundedText.ToUpper().Contains(upperSearchString))
                                {
                                    // bottom and left keep the minimum over the qualifying
                                    // rectangles, truncated to whole units by the int cast, and
                                    // are used only for ordering.
                                    bottom = ((int)Math.Min(bottom, rect.bottom));
                                    left = ((int)Math.Min(left, rect.left));


                                    // Several qualifying rectangles add the same page and index
                                    // more than once; Distinct below removes the repeats.
                                    findings.Add(new Tuple<int, int, float, float>(pageIndex, index, bottom, left));
                                }

                            }

                        }

                    }

                    index += upperSearchString.Length;
                }

            }

            if (findings.Count > 0)
            {

                foreach (var foundItPage in findings)
                {
                    pdfViewer.HighlightText(foundItPage.Item1, new HighlightInfo { CharIndex = foundItPage.Item2, CharsCount = text.Length, Color = Color.Yellow });
                }

            }
            // Reading order: by page, then larger bottom first (higher on the page in PDF space,
            // where y grows upward), then left to right. Distinct compares tuples by value and
            // keeps the first occurrence.
            return (findings.OrderBy(s => s.Item1)
                     .ThenByDescending(s => s.Item3)
                     .ThenBy(s => s.Item4)
                     .Select(s => new Tuple<int, int>(s.Item1, s.Item2))
                     .Distinct()
                     .ToList());
        }

        private void txtSearchPDF_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same logic as the search button, marks the key handled and moves
            // focus to the button.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                this.btnSearch_Click(sender, null);
                e.Handled = true;
                this.btnSearch.Select();
            }
        }

        /// <summary>
        /// Rotation acts on Document.Pages.CurrentIndex, which the navigation and search code keep
        /// in step; both rotate buttons are hidden in the designer.
        /// </summary>
        private void rotateLeft_Click(object sender, EventArgs e)
        {
            if (pdfViewer == null || pdfViewer.Document == null || pdfViewer.Document.Pages == null)
                return;

            int pageIndex = pdfViewer.Document.Pages.CurrentIndex;
            // Rotate270 turns the page left; the right button uses Rotate90.
            Patagames.Pdf.Enums.PageRotate rotate = Patagames.Pdf.Enums.PageRotate.Rotate270;
            pdfViewer.RotatePage(pageIndex, rotate);

        }

        private void rotateRight_Click(object sender, EventArgs e)
        {
            if (pdfViewer == null || pdfViewer.Document == null || pdfViewer.Document.Pages == null)
                return;

            int pageIndex = pdfViewer.Document.Pages.CurrentIndex;
            Patagames.Pdf.Enums.PageRotate rotate = Patagames.Pdf.Enums.PageRotate.Rotate90;
            pdfViewer.RotatePage(pageIndex, rotate);
        }
    }
}
